/*
 * Owns the three global switch buttons labelled GAIN, FLT and PAN, tagged 205, 206 and 207.
 * Incoming updates, LED queries and state captures reach them by matching a control ID against
 * each button's tag. Array slots 0 to 2 back the GainSwitch, FiltSwitch and PanSwitch properties,
 * so the order set in the constructor fixes which property returns which button. Handle exposes
 * the shared CCommonEventHandlers.CtrlEventHandler rather than an object of its own.
 */
using System.Windows.Media;
using VirtualPerformer.TestHarness;
using System.Collections.Generic;
using VirtualPerformer.Event_Handlers;
using VirtualUserControlLib.ViewModels;
using System;
using VirtualPerformer.Models;

namespace VirtualPerformer.ViewModels
{
    internal class CGlobalSwitchViewModel
    {
        private CButtonViewModel[] m_cGlobalswitch;
        private CCommonEventHandlers m_cGlobalGroupEvent;
      
        public CGlobalSwitchViewModel()
        {
            // Takes the shared handler instance, so this view model and the master group view
            // model hold the same event handler object.
            m_cGlobalGroupEvent = VirtualPerformer.Event_Handlers.CCommonEventHandlers.CtrlEventHandler;

            m_cGlobalswitch = new CButtonViewModel[3];
            m_cGlobalswitch[0] = new CButtonViewModel(VirtualUserControlLib.Common.eButtonColor.Color_Yellow,
                VirtualUserControlLib.Common.eButtonColor.Color_OFF, "GAIN", 205);

            m_cGlobalswitch[1] = new CButtonViewModel(VirtualUserControlLib.Common.eButtonColor.Color_Yellow,
                VirtualUserControlLib.Common.eButtonColor.Color_OFF, "FLT", 206);

            m_cGlobalswitch[2] = new CButtonViewModel(VirtualUserControlLib.Common.eButtonColor.Color_Yellow,
                VirtualUserControlLib.Common.eButtonColor.Color_OFF, "PAN", 207);

             // Must run after all three slots are filled, since it writes to each of them by
             // index.
             vSetSwitchFontSize();
        }
        /// <summary>
        /// Sets the font size of the switches
        /// </summary>
        private void vSetSwitchFontSize()
        {
            m_cGlobalswitch[0].SetFontSize = 14;
            m_cGlobalswitch[1].SetFontSize = 14;
            m_cGlobalswitch[2].SetFontSize = 14;
        }
        /// <summary>
        /// Updates the GlobalSwitch
        /// </summary>
        public void vUpdateGlobalSwitch(int nControlID, int nColorIndex)
        {
            try
            {
                // Linear search by tag: the first match is updated and the loop stops, and an ID
                // that matches no button leaves all three unchanged. Exceptions from the update go
                // to the main window's error reporter instead of propagating.
                for (int nCount = 0; nCount < 3; nCount++)
                {
                    if (nControlID == m_cGlobalswitch[nCount].ButtonTag)
                    {
                        m_cGlobalswitch[nCount].vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }
        /// <summary>
        /// Gets the GlobalSwitch
        /// </summary>
        public SolidColorBrush GetGlobalSwitchesLed(int nControlID)
        {
            // Starts from the OFF brush, which is what the caller gets back when nControlID
            // matches none of the three tags.
            SolidColorBrush scbColor = VirtualUserControlLib.Common.ControlColorProperty.m_scbColor_OFF;
            for (int nCount = 0; nCount < 3; nCount++)
            {
                if (nControlID == m_cGlobalswitch[nCount].ButtonTag)
                {
                    scbColor = m_cGlobalswitch[nCount].ButtonBackGround;
                    break;
                }
            }
            return scbColor;
        }
        /// <summary>
        /// Captures LED Status
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            CCaptureState cCaptureState = CCaptureState.CaptureStateInstance;
            for (int nCount = 0; nCount < 3; nCount++)
            {    
                // Writes one entry per switch, keyed by its tag (205, 206 and 207), holding the
                // colour string of its current background; existing entries for those tags are
                // overwritten.
                cCaptureState.vCaptureState(DictLEDStatus, m_cGlobalswitch[nCount].ButtonTag, Common.StringColorData.GetColorString(m_cGlobalswitch[nCount].ButtonBackGround));
            }            
        }
        /// <summary>
        /// Returns the CCommonEventHandle
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get
            {
                return m_cGlobalGroupEvent;
            }
        }

        public CButtonViewModel GainSwitch
        {
            get { return m_cGlobalswitch[0]; }
        }
    
        public CButtonViewModel FiltSwitch
        {
         get { return m_cGlobalswitch[1]; }
        }

        public CButtonViewModel PanSwitch
        {
            get { return m_cGlobalswitch[2]; }
        }
    }
}
