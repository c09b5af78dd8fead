namespace VirtualPerformer.Event_Handlers
{
    using System;

    using VirtualUserControlLib.Common;
    using VirtualUserControlLib.ViewModels;

    using VirtualPerformer.Models;
    using VirtualPerformer.ViewModels;

    /// <summary>
    /// Class for handling Performer UI elements events.
    /// </summary>
    public class CCommonEventHandlers
    {
        #region Accessor Functions

        /// <summary>
        /// To Allow CCommonEventHandlers.Instance to return current instance of the class.
        /// </summary>
        static readonly CCommonEventHandlers m_cEventHandler = new CCommonEventHandlers();

        /// <summary>
        /// Gets CCommonEventHandlers Model
        /// </summary>
        public static CCommonEventHandlers CtrlEventHandler
        {
            // The private constructor makes this static the only instance.
            get { return m_cEventHandler; }
        }

        #endregion // Accessor Functions

        #region Construction Destruct

        /// <summary>
        /// By making the constructor private, we can ensure
        /// that only one instance of the CCommonEventHandlers will ever exist.
        /// </summary>
        private CCommonEventHandlers()
        {
        }

        #endregion // Construction Destruct

        #region PROTECTED FUNCTIONS FOR TEST USE ONLY

        /// <summary>
        /// Send Hardware Event Handlers.
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <param name="nData">Control Data</param>
        private void vSendHardwareEvent(int nControlID, int nData)
        {
            // console invocation check
            if (CVirtualConsoleInterface.IsConsoleInvoked == true)
            {
                // Sends Hardware event informations.
                CVirtualConsoleInterface.IStartComms.SendHardwareEvent(nControlID, nData);
            }
        }      

        #endregion // PROTECTED FUNCTIONS FOR TEST USE ONLY

        #region V1000 Mouse Events and Encoder Events

        /// <summary>
        /// Send button events based on button state.
        /// </summary>
        /// <param name="sender">CButtonViewModel</param>
        /// <param name="e">Event Arguments</param>
        public void OnMouseBtnEvent(object sender, EventArgs e)
        {
            // console invocation check
            if (CVirtualConsoleInterface.IsConsoleInvoked == true)
            {
                // Both casts throw InvalidCastException if sender is not a CButtonViewModel. A
                // press sends 1 and a release sends 0.
                vSendHardwareEvent(((CButtonViewModel)sender).ButtonTag, 
                    ((VirtualUserControlLib.ViewModels.CButtonViewModel)sender).IsMouseDown ? 1 : 0);
            }
        }

        /// <summary>
        /// Send button events based on button state.
        /// </summary>
        /// <param name="nControlID">Control ID</param>
        /// <param name="bMouseDownState">Check mouse down state</param>        
        public void OnMouseBtnEvent(int nControlID, bool bMouseDownState)
        {
            // console invocation check
            if (CVirtualConsoleInterface.IsConsoleInvoked == true)
            {
                // Same encoding as the sender overload: 1 while the button is down, 0 when it is
                // up.
                vSendHardwareEvent(nControlID, bMouseDownState ? 1 : 0);
            }
        }

        /// <summary>
        /// Send Encoder move events based on delta value.
        /// </summary>
        /// <param name="sender">CRotaryEncoderViewModel</param>
        /// <param name="e">Event Arguments</param>
        public void OnEncoderMoveEvent(object sender, EventArgs e)
        {
            // console invocation check
            if (CVirtualConsoleInterface.IsConsoleInvoked == true)
            {
                // Throws InvalidCastException if sender is not a CRotaryEncoderViewModel.
                CRotaryEncoderViewModel cRotaryEncoder = (CRotaryEncoderViewModel)sender;
                // The delta is sent unchanged as the event data.
                vSendHardwareEvent(cRotaryEncoder.EncoderTag, cRotaryEncoder.RotaryDelta);
            }
        }
        #endregion // V1000 Mouse Events and Encoder Events

        #region Fader Slider Events

        /// <summary>
        /// Send Fader events during thumb drag.
        /// </summary>
        /// <param name="sender">CVirtualFaderViewModel</param>
        /// <param name="e">Event Arguments</param>
        public void OnFaderSliderDragEvent(object sender, EventArgs e)
        {
            // The slider value is shifted by this offset before sending. For example, -1024 sends
            // 0 and 0 sends 1024. The addition is checked, so an overflow throws OverflowException
            // instead of wrapping. It is computed even when no console is invoked.
            int nMaxGain = 1024;

            // Get slider value
            int nSliderVal = checked(nMaxGain + (int)((CVirtualFaderViewModel)sender).SliderValue);

            // console invocation check
            if (CVirtualConsoleInterface.IsConsoleInvoked == true)
            {
                // FaderTag is used as the control ID of the hardware event.
                vSendHardwareEvent(((CVirtualFaderViewModel)sender).FaderTag, nSliderVal);
            }
        }

        /// <summary>
        /// Fader press event; not sent to the console.
        /// </summary>
        /// <param name="sender">CVirtualFaderViewModel</param>
        /// <param name="e">Event Arguments</param>
        public void OnFaderSliderPressEvent(object sender, EventArgs e)
        {
        }   
        #endregion // Fader Slider Events
    } // CCommonEventHandlers
} // VirtualPerformer.Event_Handlers
