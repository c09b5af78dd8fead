namespace VirtualPerformer.ViewModels
{
    using System.Collections.Generic;
    using System.Windows.Media;

    using VirtualPerformer.Event_Handlers;
    using VirtualPerformer.TestHarness;

    using VirtualUserControlLib.Common;
    using VirtualUserControlLib.ViewModels;

    using VirtualPerformer.Common;

    /// <summary>
    /// Class for handling Alt switch functionality.
    /// </summary>
    internal class CAltSwitchViewModel
    {
        /// <summary>
        /// Create member object variable for Radio button.
        /// </summary>
        private CButtonViewModel m_cAltSwitch;

        #region Construct Destruct

        /// <summary>
        /// Constructor for CAltSwitchViewModel class.
        /// </summary>
        public CAltSwitchViewModel()
        {
            // IMPORTANT NOTE: ALT switch default color is Cyan
            m_cAltSwitch = new CButtonViewModel(eButtonColor.CYAN, eButtonColor.ORANGE, "ALT", 245);
            // Set Font size to 14
            m_cAltSwitch.SetFontSize = 14;
        }

        #endregion // Construct Destruct

        #region Update Functions

        /// <summary>
        /// Update the ALT Switch in vpu based on control ID.
        /// </summary>
        /// <param name="nControlID">Alt switch control ID</param>
        /// <param name="nColorIndex">Alt switch Color Index</param>
        public void vUpdateAltSwitch(int nControlID, int nColorIndex)
        {
            // Only this switch's own tag changes its colour, so callers can pass updates for any
            // control here and all others are ignored.
            if (nControlID == m_cAltSwitch.ButtonTag)
            {
                m_cAltSwitch.vUpdateElement(nColorIndex);
            }
        }

        /// <summary>
        /// Get Alt Switch Led as SolidColorBrush based on control ID.
        /// </summary>
        /// <param name="nControlID">Alt Switch control ID</param>
        /// <returns>SolidColorBrush</returns>
        public SolidColorBrush GetAltSwitchLed(int nControlID)
        {
            // Defaults to the OFF brush, so any control ID other than this switch's tag reads as
            // OFF rather than null.
            SolidColorBrush scbAltColor = ControlColorProperty.m_scbColor_OFF;

            if (nControlID == m_cAltSwitch.ButtonTag)
            {
                scbAltColor = m_cAltSwitch.ButtonBackGround;
            }
            return scbAltColor;
        }

        #endregion // Update Functions

        #region Capture State Functions

        /// <summary>
        /// Capture ALT switch current led state.
        /// </summary>
        /// <param name="DictLEDStatus">Reference to object dictionary</param>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // The LED state is stored as the colour string of the current background brush, keyed
            // by the switch's tag.
            CCaptureState.CaptureStateInstance.vCaptureState(DictLEDStatus, m_cAltSwitch.ButtonTag,
                StringColorData.GetColorString(m_cAltSwitch.ButtonBackGround));

        }

        #endregion // Capture State Functions

        #region Accessor Functions

        /// <summary>
        /// Get Event Handle
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get
            {
                // Every instance returns the same shared handler object.
                return CCommonEventHandlers.CtrlEventHandler;
            }
        }

        /// <summary>
        /// Get ALT Switch.
        /// </summary>
        public CButtonViewModel AltSwitch
        {
            get
            {
                return m_cAltSwitch;
            }
        }

        #endregion // Accessor Functions

    } // CAltSwitchViewModel

} // VirtualPerformer.ViewModels
