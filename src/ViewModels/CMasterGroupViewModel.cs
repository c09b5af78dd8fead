/*
 * Holds the master section's two faders, LR tagged 93 and MONO tagged 94, and four buttons: LR ON
 * 125, LR SEL 157, MONO ON 126 and MONO SEL 158. Each update, query and capture method picks its
 * target by comparing a control ID with these tags in an if-else chain, so only the first matching
 * control is touched. Update methods report failures through the main window's error reporter and
 * return whether an ID matched. Query methods fall back to an OFF brush or zero when none does.
 * Capture methods copy current state into dictionaries owned by the caller through the shared
 * CCaptureState instance.
 */
using System.Windows.Media;
using VirtualPerformer.TestHarness;
using System.Collections.Generic;
using VirtualPerformer.Event_Handlers;
using VirtualUserControlLib.ViewModels;
using System;
using VirtualPerformer.Models;
using VirtualUserControlLib.Common;
using VirtualPerformer.Common;

namespace VirtualPerformer.ViewModels
{
    internal class CMasterGroupViewModel
    {
        private CVirtualFaderViewModel m_cMONOFader;
        private CVirtualFaderViewModel m_cLRFader;
        private CButtonViewModel m_cLRChannelONBtn;
        private CButtonViewModel m_cLRChannelSELBtn;
        private CButtonViewModel m_cMONOChannelONBtn;
        private CButtonViewModel m_cMONOChannelSELBtn;
        private CCommonEventHandlers m_cMasterHandle;
        private CCaptureState m_cCaptureState;
  
        public CMasterGroupViewModel()
        {
            // Both the capture helper and the event handler are shared single instances, fetched
            // once here and reused by every method.
            m_cCaptureState = CCaptureState.CaptureStateInstance;
            m_cMasterHandle = VirtualPerformer.Event_Handlers.CCommonEventHandlers.CtrlEventHandler;

            // Both faders get the shared fader style, the OFF fader and glow resources and the cap
            // image. The same m_dbfad_OFF brush is what GetFaderGlow returns for an unknown ID.
            m_cLRFader = new CVirtualFaderViewModel(93, ControlColorProperty.m_stfad_style, ControlColorProperty.m_dbfad_OFF, ControlColorProperty.m_dseGlo_OFF, ControlColorProperty.m_imgFaderCap);
            m_cMONOFader = new CVirtualFaderViewModel(94, ControlColorProperty.m_stfad_style, ControlColorProperty.m_dbfad_OFF, ControlColorProperty.m_dseGlo_OFF, ControlColorProperty.m_imgFaderCap);

            // ON buttons are given green and SEL buttons red, each paired with OFF and no caption
            // text.
            m_cLRChannelONBtn = new CButtonViewModel(eButtonColor.Color_Green, eButtonColor.Color_OFF, string.Empty, 125);
            m_cLRChannelSELBtn = new CButtonViewModel(eButtonColor.Color_Red, eButtonColor.Color_OFF, string.Empty, 157);

            m_cMONOChannelONBtn = new CButtonViewModel(eButtonColor.Color_Green, eButtonColor.Color_OFF, string.Empty, 126);
            m_cMONOChannelSELBtn = new CButtonViewModel(eButtonColor.Color_Red, eButtonColor.Color_OFF, string.Empty, 158);
        }

        /// <summary>
        /// To Update the MasterChannel Switch
        /// </summary>
        public void vUpdateMasterChannelSwitch(int nControlID, int nColorIndex, CControlFaderViewModel cCtrlSectVM)
        {
            try
            {
                // An ID that matches none of the four buttons changes nothing; an exception from
                // the update is reported, not rethrown.
                if (nControlID == m_cLRChannelONBtn.ButtonTag)
                {
                    m_cLRChannelONBtn.vUpdateElement(nColorIndex);
                }
                else if (nControlID == m_cLRChannelSELBtn.ButtonTag)
                {
                    m_cLRChannelSELBtn.vUpdateElement(nColorIndex);
                }
                else if (nControlID == m_cMONOChannelONBtn.ButtonTag)
                {
                    m_cMONOChannelONBtn.vUpdateElement(nColorIndex);
                }
                else if (nControlID == m_cMONOChannelSELBtn.ButtonTag)
                {
                    m_cMONOChannelSELBtn.vUpdateElement(nColorIndex);
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
        }
        /// <summary>
        /// To Updates the MasterChannel Control Fader 
        /// </summary>
       public bool bUpdateMasterChannelFader(int nControlID, int nColorindex)
       {
             // Stays false when the ID matches neither fader, or when the update throws before the
             // flag is set, so the caller can tell whether a fader was handled. For example, ID 93
             // updates LR and returns true, while 95 returns false.
             bool bFlag = false;
             try
             {
             if (nControlID == m_cLRFader.FaderTag)
             {
                 m_cLRFader.vUpdateFaderElement(nColorindex);
                 bFlag = true;
             }
             else if (nControlID == m_cMONOFader.FaderTag)
             {
                 m_cMONOFader.vUpdateFaderElement(nColorindex);
                 bFlag = true;
             }
             }
             catch (Exception ex)
             {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
             }
             return bFlag;
        }
    
       /// <summary>
       /// To Update the MasterChannel Control Slider Value
       /// </summary>     
        public bool bUpdateFaderSlider(int nFaderControlID, int nData)
        {
            // Same matching and return rule as bUpdateMasterChannelFader, but it sets the slider
            // position to nData instead of updating the fader's colour.
            bool bFlag = false;
            try
            {
                if (nFaderControlID == m_cLRFader.FaderTag)
                {
                    // nData is assigned as it stands; no range is checked here.
                    m_cLRFader.SliderValue = nData;
                    bFlag = true;
                }
                else if (nFaderControlID == m_cMONOFader.FaderTag)
                {
                    m_cMONOFader.SliderValue = nData;
                    bFlag = true;
                }
            }
            catch (Exception ex)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(ex);
            }
            return bFlag;
        }
        /// <summary>
        /// Gets the FaderGlow
        /// </summary>
        public DrawingBrush GetFaderGlow(int nControlID)
        {
            // Defaults to the OFF fader brush for any ID other than 93 or 94.
            DrawingBrush faderGlow = ControlColorProperty.m_dbfad_OFF;
            if (nControlID == m_cLRFader.FaderTag)
            {
                faderGlow = m_cLRFader.FaderBackGround;
            }
            else if (nControlID == m_cMONOFader.FaderTag)
            {
                faderGlow = m_cMONOFader.FaderBackGround;
            }
            return faderGlow;
        }
        /// <summary>
        /// Gets the FaderValue
        /// </summary>
        public int GetFaderValue(int nControlID)
        {
             // The slider value is cast to int. An unmatched ID yields 0, which the caller cannot
             // tell apart from a slider that really sits at 0.
             int nFaderValue = 0;
             if (nControlID == m_cLRFader.FaderTag)
             {
                 nFaderValue = (int)m_cLRFader.SliderValue;
             }
             else if (nControlID == m_cMONOFader.FaderTag)
             {
                 nFaderValue = (int)m_cMONOFader.SliderValue;
             }
             return nFaderValue;
        }
        /// <summary>
        /// Gets the Switch LED for the Channel
        /// </summary>
        public SolidColorBrush GetSwitchLed(int nControlID)
        {
            // Falls back to the OFF button brush when no tag matches.
            SolidColorBrush scbColor = ControlColorProperty.m_scbColor_OFF;
            if (nControlID == m_cLRChannelONBtn.ButtonTag)
            {
                scbColor = m_cLRChannelONBtn.ButtonBackGround;
            }
            else if (nControlID == m_cLRChannelSELBtn.ButtonTag)
            {
                scbColor = m_cLRChannelSELBtn.ButtonBackGround;
            }
            else if (nControlID == m_cMONOChannelONBtn.ButtonTag)
            {
                scbColor = m_cMONOChannelONBtn.ButtonBackGround;
            }
            else if (nControlID == m_cMONOChannelSELBtn.ButtonTag)
            {
                scbColor = m_cMONOChannelSELBtn.ButtonBackGround;
            }
            return scbColor;
        }
        /// <summary>
        /// Captures LED Status
        /// </summary>
        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // Writes four entries keyed 125, 126, 157 and 158, each the colour string of that
            // button's current background; earlier captures for the same tags are overwritten.
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cLRChannelONBtn.ButtonTag, Common.StringColorData.GetColorString(m_cLRChannelONBtn.ButtonBackGround));            
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cMONOChannelONBtn.ButtonTag, Common.StringColorData.GetColorString(m_cMONOChannelONBtn.ButtonBackGround));            
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cLRChannelSELBtn.ButtonTag, Common.StringColorData.GetColorString(m_cLRChannelSELBtn.ButtonBackGround));            
            m_cCaptureState.vCaptureState(DictLEDStatus, m_cMONOChannelSELBtn.ButtonTag, Common.StringColorData.GetColorString(m_cMONOChannelSELBtn.ButtonBackGround));            
        }

        /// <summary>
        /// Capture Fader Status
        /// </summary>
        public void vCaptureFaderStatus(Dictionary<int, int> DictFaderStatus)
        {
            // Stores each fader's slider value, cast to int, under its tag, 93 or 94.
            m_cCaptureState.vCaptureState(DictFaderStatus, m_cLRFader.FaderTag, (int)m_cLRFader.SliderValue);            
            m_cCaptureState.vCaptureState(DictFaderStatus, m_cMONOFader.FaderTag, (int)m_cMONOFader.SliderValue);            
        }

        public void vCaptureFaderGlowStatus(Dictionary<int, string> DictFaderGlowStatus)
        {
            // Uses the same fader tags as the value capture but a separate dictionary, holding the
            // colour string of each fader's background brush.
            m_cCaptureState.vCaptureState(DictFaderGlowStatus, m_cLRFader.FaderTag, Common.StringColorData.GetColorString(m_cLRFader.FaderBackGround));
            m_cCaptureState.vCaptureState(DictFaderGlowStatus, m_cMONOFader.FaderTag, Common.StringColorData.GetColorString(m_cMONOFader.FaderBackGround));
        }

        /// <summary>
        /// Returns the CCommonEventHandle
        /// </summary>
        public CCommonEventHandlers Handle
        {
            get
            {
                return m_cMasterHandle;
            }
        }

        /// <summary>
        /// FaderChannelLR returns the fader tagged 93 and FaderMONOSEL the one tagged 94. The
        /// button properties below likewise expose the same instances that the update and capture
        /// methods use.
        /// </summary>
        public CVirtualFaderViewModel FaderChannelLR
        {
            get
            {
                return m_cLRFader;
            }
        }

        public CVirtualFaderViewModel FaderMONOSEL
        {
            get
            {
                return m_cMONOFader;
            }
        }
        
        public CButtonViewModel LRChannelONSwitch
        {
            get
            {
                return m_cLRChannelONBtn;
            }
        }
        
        public CButtonViewModel LRChannelSELSwitch
        {
            get
            {
                return m_cLRChannelSELBtn;
            }
        }

        public CButtonViewModel MONOChannelONSwitch
        {
            get
            {
                return m_cMONOChannelONBtn;
            }
        }


        public CButtonViewModel MONOChannelSELSwitch
        {
            get
            {
                return m_cMONOChannelSELBtn;
            }
        }
    }
}
