/*
 * Builds the fader follow switches as one array in tag order, so index n holds the switch tagged
 * 208 + n and labelled by strGetLabel(n). vUpdateFollowFaderSwitch and GetFaderFollowSwitchesLed
 * both find a switch by a linear search on its tag, the first to change its colour and the second
 * to read its brush. vCaptureLedStatus writes every switch into a capture dictionary keyed by tag.
 * The per-switch properties read fixed array slots, so they match their names only while the array
 * order and the three counts stay as they are.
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
    //
    // Fader Follow View Model Class : View Model class for the Fader Follow Section
    // The 22 follow switches: 14 bus, 4 matrix and 4 FX, tagged 208 to 229 in that order.
    //
    class CFaderFollowViewModel
    {
        //----------------------<Data Members>-------------------------
        private const int m_nBUS_BTN_COUNT = 14;
        /// <summary>
        /// The three counts size the array and set the label boundaries in strGetLabel; changing
        /// one shifts every later tag, every later label and the fixed indices of the properties
        /// below.
        /// </summary>
        private const int m_nMTX_BTN_COUNT = 4;
        private const int m_nFX_BTN_COUNT = 4;
        /// <summary>
        /// Tag of BUS 1; with 22 switches the last one, FX 4, gets 208 + 21 = 229.
        /// </summary>
        private const int m_nFIRST_FOLLOW_TAG = 208;
        private CButtonViewModel[] m_cFollowBtnGrp;     // Bus 1-14, then matrix 1-4, then FX 1-4
        private CCommonEventHandlers m_FollowEvent;

        //----------------<Constructors & Destructor>--------------------
        public CFaderFollowViewModel()
        {
            // 14 + 4 + 4 = 22 slots, so GetUpperBound(0) returns 21 and every loop in this class
            // runs over indices 0 to 21 inclusive.
            m_cFollowBtnGrp = new CButtonViewModel[m_nBUS_BTN_COUNT + m_nMTX_BTN_COUNT + m_nFX_BTN_COUNT];
            for (int nCount = 0; nCount <= m_cFollowBtnGrp.GetUpperBound(0); nCount++)
            {
                // Example: nCount 15 gives the label MTX 2 and the tag 208 + 15 = 223.
                m_cFollowBtnGrp[nCount] = new CButtonViewModel(eButtonColor.Color_Green, eButtonColor.Color_OFF,
                    strGetLabel(nCount), m_nFIRST_FOLLOW_TAG + nCount);
                m_cFollowBtnGrp[nCount].SetFontSize = 12;
            }
            // Cached once from the shared handler and returned by Handle.
            m_FollowEvent = CCommonEventHandlers.CtrlEventHandler;
        }

        //---------------<private methods>--------------------
        /// <summary>
        /// Label of a follow switch: "BUS 1".."BUS 14", "MTX 1".."MTX 4", "FX 1".."FX 4".
        /// </summary>
        private static string strGetLabel(int nIndex)
        {
            // Indices 0 to 13 are buses: index 0 gives BUS 1.
            if (nIndex < m_nBUS_BTN_COUNT)
            {
                return "BUS " + (nIndex + 1);
            }
            // Indices 14 to 17 are matrices: index 16 gives 16 - 14 + 1 = MTX 3.
            if (nIndex < m_nBUS_BTN_COUNT + m_nMTX_BTN_COUNT)
            {
                return "MTX " + (nIndex - m_nBUS_BTN_COUNT + 1);
            }
            // Only indices 18 to 21 reach here: index 20 gives 20 - 14 - 4 + 1 = FX 3.
            return "FX " + (nIndex - m_nBUS_BTN_COUNT - m_nMTX_BTN_COUNT + 1);
        }

        //--------------<public Methods>-------------------------------
        public void vUpdateFollowFaderSwitch(int nControlID, int nColorIndex)
        {
            // The catch reports any exception from vUpdateElement through the main window and does
            // not rethrow it, so MainWindow must be set by then.
            try
            {
                // Only the first button whose tag matches is updated. An unknown ID changes nothing.
                for (int nCount = 0; nCount <= m_cFollowBtnGrp.GetUpperBound(0); nCount++)
                {
                    // Tags are unique, so at most one button can match, and the break ends the
                    // search there.
                    if (nControlID == m_cFollowBtnGrp[nCount].ButtonTag)
                    {
                        m_cFollowBtnGrp[nCount].vUpdateElement(nColorIndex);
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
        /// Returns the background brush of the switch with that tag, found by the same search as
        /// vUpdateFollowFaderSwitch.
        /// </summary>
        public SolidColorBrush GetFaderFollowSwitchesLed(int nControlID)
        {
            // An ID that matches no button reads as OFF.
            SolidColorBrush scbLedStatus = ControlColorProperty.m_scbColor_OFF;
            for (int nCount = 0; nCount <= m_cFollowBtnGrp.GetUpperBound(0); nCount++)
            {
                if (nControlID == m_cFollowBtnGrp[nCount].ButtonTag)
                {
                    scbLedStatus = m_cFollowBtnGrp[nCount].ButtonBackGround;
                    break;
                }
            }
            return scbLedStatus;
        }

        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // Fetched once before the loop, which adds 22 entries in tag order, 208 to 229.
            CCaptureState cCaptureState = CCaptureState.CaptureStateInstance;
            for (int nCount = 0; nCount <= m_cFollowBtnGrp.GetUpperBound(0); nCount++)
            {
                cCaptureState.vCaptureState(DictLEDStatus, m_cFollowBtnGrp[nCount].ButtonTag, StringColorData.GetColorString(m_cFollowBtnGrp[nCount].ButtonBackGround));
            }
        }

        //---------------<Public Property>-------------------------
        public CCommonEventHandlers Handle
        {
            get { return m_FollowEvent; }
        }

        /// <summary>
        /// Bus n is at index n - 1.
        /// </summary>
        public CButtonViewModel FollowButtonBus1 { get { return m_cFollowBtnGrp[0]; } }
        public CButtonViewModel FollowButtonBus2 { get { return m_cFollowBtnGrp[1]; } }
        public CButtonViewModel FollowButtonBus3 { get { return m_cFollowBtnGrp[2]; } }
        public CButtonViewModel FollowButtonBus4 { get { return m_cFollowBtnGrp[3]; } }
        public CButtonViewModel FollowButtonBus5 { get { return m_cFollowBtnGrp[4]; } }
        public CButtonViewModel FollowButtonBus6 { get { return m_cFollowBtnGrp[5]; } }
        public CButtonViewModel FollowButtonBus7 { get { return m_cFollowBtnGrp[6]; } }
        public CButtonViewModel FollowButtonBus8 { get { return m_cFollowBtnGrp[7]; } }
        public CButtonViewModel FollowButtonBus9 { get { return m_cFollowBtnGrp[8]; } }
        public CButtonViewModel FollowButtonBus10 { get { return m_cFollowBtnGrp[9]; } }
        public CButtonViewModel FollowButtonBus11 { get { return m_cFollowBtnGrp[10]; } }
        public CButtonViewModel FollowButtonBus12 { get { return m_cFollowBtnGrp[11]; } }
        public CButtonViewModel FollowButtonBus13 { get { return m_cFollowBtnGrp[12]; } }
        public CButtonViewModel FollowButtonBus14 { get { return m_cFollowBtnGrp[13]; } }
        /// <summary>
        /// Matrix n is at index 13 + n, right after the 14 buses.
        /// </summary>
        public CButtonViewModel FollowButtonMtx1 { get { return m_cFollowBtnGrp[14]; } }
        public CButtonViewModel FollowButtonMtx2 { get { return m_cFollowBtnGrp[15]; } }
        public CButtonViewModel FollowButtonMtx3 { get { return m_cFollowBtnGrp[16]; } }
        public CButtonViewModel FollowButtonMtx4 { get { return m_cFollowBtnGrp[17]; } }
        /// <summary>
        /// FX n is at index 17 + n, after the buses and matrices.
        /// </summary>
        public CButtonViewModel FollowButtonFx1 { get { return m_cFollowBtnGrp[18]; } }
        public CButtonViewModel FollowButtonFx2 { get { return m_cFollowBtnGrp[19]; } }
        public CButtonViewModel FollowButtonFx3 { get { return m_cFollowBtnGrp[20]; } }
        public CButtonViewModel FollowButtonFx4 { get { return m_cFollowBtnGrp[21]; } }
    }
}
