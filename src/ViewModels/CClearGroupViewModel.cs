/*
 * Keeps the desk's two clear switches as button view models whose tags equal their control ids. A
 * caller can pass a control id to light the matching button, read back its current LED brush, or
 * write both LED states into a capture dictionary keyed by tag. Errors during an update go to the
 * main window's error reporter, so CVirtualConsoleInterface.MainWindow must be set before updates
 * arrive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using VirtualPerformer.Common;
using VirtualPerformer.Event_Handlers;
using VirtualPerformer.Models;
using VirtualPerformer.TestHarness;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;

namespace VirtualPerformer.ViewModels
{
    /// <summary>
    /// The CLEAR SOLO (tag 246) and CLEAR (tag 247) switches.
    /// </summary>
    internal class CClearGroupViewModel
    {
        private CButtonViewModel m_cClearButton;
        private CButtonViewModel m_cSoloClrButton;

        public CClearGroupViewModel()
        {
            m_cSoloClrButton = new CButtonViewModel(eButtonColor.Color_Yellow, eButtonColor.Color_OFF, "CLEAR SOLO", 246);
            m_cClearButton = new CButtonViewModel(eButtonColor.Color_Yellow, eButtonColor.Color_OFF, "CLEAR", 247);
            // The longer CLEAR SOLO label gets the smaller font, 12 against 14 for CLEAR.
            m_cSoloClrButton.SetFontSize = 12;
            m_cClearButton.SetFontSize = 14;
        }

        /// <summary>
        /// Updates the switch whose tag matches; other IDs are ignored.
        /// </summary>
        public void vUpdateClearGrpSwitch(int nControlID, int nColorIndex)
        {
            try
            {
                // The two tags differ, so at most one branch runs for a given id.
                if (nControlID == m_cClearButton.ButtonTag)
                {
                    m_cClearButton.vUpdateElement(nColorIndex);
                }
                else if (nControlID == m_cSoloClrButton.ButtonTag)
                {
                    m_cSoloClrButton.vUpdateElement(nColorIndex);
                }
            }
            catch (Exception ex)
            {
                // An exception from the button update is reported here and not rethrown, so the
                // caller never sees it.
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }

        /// <summary>
        /// Returns the OFF brush when no switch matches.
        /// </summary>
        public SolidColorBrush GetClearGrpSwitchesLed(int nControlID)
        {
            SolidColorBrush scbLedStatus = ControlColorProperty.m_scbColor_OFF;
            if (nControlID == m_cClearButton.ButtonTag)
            {
                scbLedStatus = m_cClearButton.ButtonBackGround;
            }
            else if (nControlID == m_cSoloClrButton.ButtonTag)
            {
                scbLedStatus = m_cSoloClrButton.ButtonBackGround;
            }
            return scbLedStatus;
        }

        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // One entry per switch goes through the shared CCaptureState, CLEAR SOLO first, each
            // keyed by its tag with the background brush turned into a string by StringColorData.
            CCaptureState.CaptureStateInstance.vCaptureState(DictLEDStatus, m_cSoloClrButton.ButtonTag, StringColorData.GetColorString(m_cSoloClrButton.ButtonBackGround));
            CCaptureState.CaptureStateInstance.vCaptureState(DictLEDStatus, m_cClearButton.ButtonTag, StringColorData.GetColorString(m_cClearButton.ButtonBackGround));
        }

        public CCommonEventHandlers Handle
        {
            // Returns the shared control handler, the same object CFaderFollowViewModel hands out.
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }

        public CButtonViewModel ClearButton
        {
            get { return m_cClearButton; }
        }

        public CButtonViewModel SoloClrButton
        {
            get { return m_cSoloClrButton; }
        }
    }
}
