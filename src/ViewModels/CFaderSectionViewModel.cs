/*
 * Builds one strip view model per layer fader and sends incoming control updates to them. Each
 * update method scans FaderLists for the strip whose fader, switch or encoder tag equals the given
 * control ID, changes that element and stops. Three lookup tables, filled in by the constructor,
 * turn LCD string indices and LCD color keys into positions in FaderLists. Getter methods read
 * back the slider value, glow, switch color or encoder segment for a control ID, and return an off
 * or zero value when nothing matches. The vCapture methods copy every strip's state into
 * dictionaries the caller supplies, through the shared CCaptureState instance.
 */
using System;
using System.Collections.Generic;
using VCommonConsoleLib.Common;
using nsVirtualApiPerformer;
using VirtualPerformer.Event_Handlers;
using System.Windows.Media;
using VirtualPerformer.Common;
using VirtualPerformer.Models;
using VirtualUserControlLib.Common;
using VirtualPerformer.TestHarness;


namespace VirtualPerformer.ViewModels
{
    class CFaderSectionViewModel
    {
        /// <summary>
        /// Shared event handler taken at construction and exposed through Handle.
        /// </summary>
        CCommonEventHandlers m_FaderControlEvents;
        /// <summary>
        /// Maps an LCD string index to a position in FaderLists; vConfigureLCDStringDic fills it
        /// in.
        /// </summary>
        Dictionary<Int32, Int32> m_FaderStripLCDString;
        /// <summary>
        /// Map an LCD color key to a position in FaderLists. The display map and the meter map use
        /// separate key ranges, and vUpdateLCDDispChannelColor tells them apart by which map
        /// contains the key.
        /// </summary>
        Dictionary<int, int> m_FaderLCDChannelDisplayColor;
        Dictionary<int, int> m_FaderLCDChannelMeterColor;
        CCaptureState m_cCaptureState;

        public CFaderSectionViewModel()
        {
            m_FaderControlEvents = CCommonEventHandlers.CtrlEventHandler;
            m_cCaptureState = CCaptureState.CaptureStateInstance;
            vInitialiseFaderSection();
            vConfigureLCDStringDic();
            vConfigureLCDChannelColor();
        }

        /// <summary>
        /// Gives strip n the display key LCD_1 + n and the meter key 321 + n, for n from 0 to
        /// LayerFaderCount - 1. For example, strip 2 gets LCD_1 + 2 and 323. Both keys rise by one
        /// per strip, so neither map gets a duplicate key and Add does not throw.
        /// </summary>
        private void vConfigureLCDChannelColor()
        {
            m_FaderLCDChannelDisplayColor = new Dictionary<int, int>();
            m_FaderLCDChannelMeterColor = new Dictionary<int, int>();

            Int32 nDispKeyVal = (Int32)EPerformerResponseID.E_PERFORMER_RESPONSE_LED_CHANNEL_COLOR_BAR_LCD_1;
            Int32 nMeterKeyVal = 321;
            for (int nLoopCnt = 0; nLoopCnt < CVirtualConsoleInterface.LayerFaderCount; nLoopCnt++)
            {
                m_FaderLCDChannelDisplayColor.Add(nDispKeyVal, nLoopCnt);
                m_FaderLCDChannelMeterColor.Add(nMeterKeyVal, nLoopCnt);
                ++nDispKeyVal; ++nMeterKeyVal;
            }
        }

        /// <summary>
        /// Within each row, string indices count down while strip positions count up, so the
        /// highest index in a row belongs to its leftmost strip. Traced through: row 1 maps 9..2 to
        /// strips 0..7, and row 2 maps 17..10 to strips 8..15. Rows 3 to 9 each map one pair, such
        /// as 19 to 16 and 18 to 17, ending with 31 to 28 and 30 to 29. The keys therefore cover 2
        /// to 31, which is 30 entries, and the strip positions cover 0 to 29.
        /// </summary>
        private void vConfigureLCDStringDic()
        {
            m_FaderStripLCDString = new Dictionary<Int32, Int32>();

            Int32 nStringIndex = 9;
            Int32 nIndex = 0;
            //Row1
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            //Row2
            nStringIndex = 17;
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            //Row3
            nStringIndex = 19;
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            //Row4
            nStringIndex = 21;
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            //Row5
            nStringIndex = 23;
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            //Row6
            nStringIndex = 25;
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            //Row7
            nStringIndex = 27;
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            //Row8
            nStringIndex = 29;
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            //Row9
            nStringIndex = 31;
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
            m_FaderStripLCDString.Add(nStringIndex--, nIndex++);
        }

        private void vInitialiseFaderSection()
        {
            int nLoopCnt = 0;
            FaderLists = new List<CFaderStripViewModel>();

            FaderLists.Clear();
            // Strips alternate backgrounds: even positions (FaderStrip1, FaderStrip3, ...) get
            // dark gray 51,51,51 and odd positions get black.
            Color colorEvenStrip = Color.FromRgb(51, 51, 51);
            Color colorOddStrip = Colors.Black;
            for (; nLoopCnt < CVirtualConsoleInterface.LayerFaderCount; ++nLoopCnt)
            {
                Color color = (nLoopCnt % 2 == 0 ? colorEvenStrip : colorOddStrip);
                // Each strip's fader, ON, SEL and SOLO control IDs are the matching FIRST ID plus
                // the strip position, so strip 3 gets FIRST + 3 for each. The display name is
                // 1-based, so strip 3 is "FaderStrip4".
                CFaderStripViewModel cStripObj = new CFaderStripViewModel(
                                                    "FaderStrip" + (nLoopCnt + 1),
                                                    (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_FADER_FIRST + nLoopCnt,
                                                    (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_ON_FIRST + nLoopCnt,
                                                    (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SEL_FIRST + nLoopCnt,
                                                    (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_SOLO_FIRST + nLoopCnt,
                                                    nLoopCnt, (nLoopCnt + 1),
                                                    ControlColorProperty.m_stfad_style,
                                                    ControlColorProperty.m_dbfad_OFF,
                                                    ControlColorProperty.m_dseGlo_OFF,
                                                    new SolidColorBrush(color),
                                                    null,
                                                    null,
                                                    ControlColorProperty.m_imgFaderCap,null);
                // Marks the last 14 strips with the GEQ label. With a count of 30 that is
                // positions 16 to 29; with fewer than 14 strips, every strip is marked.
                if (nLoopCnt >= (CVirtualConsoleInterface.LayerFaderCount - 14))
                    cStripObj.vEnableFaderGEQLabel();
                FaderLists.Add(cStripObj);
            }
        }

        /// <summary>
        /// Finds the strip by its ON switch tag; an unmatched ID changes nothing. Exceptions go to
        /// the main window's error reporter, and the update methods below follow the same pattern.
        /// </summary>
        public void vUpdateSwitchOnControls(Int32 nControlID, Int32 nColorIndex, CControlFaderViewModel cCtrlSectVM)
        {
            try
            {
                foreach (var cStrip in FaderLists)
                {
                    if (nControlID == cStrip.ChannelFaderON.ButtonTag)
                    {
                        cStrip.ChannelFaderON.vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }

        }

        public void vUpdateSwitchSelControls(Int32 nControlID, Int32 nColorIndex, CControlFaderViewModel cCtrlSectVM)
        {
            try
            {
                foreach (var cStrip in FaderLists)
                {
                    if (nControlID == cStrip.ChannelFaderSEL.ButtonTag)
                    {
                        cStrip.ChannelFaderSEL.vUpdateElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }

        }

        public void vUpdateSwitchSoloControls(Int32 nControlID, Int32 nColorindex, CControlFaderViewModel cCtrlSectVM)
        {
            try
            {
                foreach (var cStrip in FaderLists)
                {
                    if (nControlID == cStrip.ChannelFaderSOLO.ButtonTag)
                    {
                        cStrip.ChannelFaderSOLO.vUpdateElement(nColorindex);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
        }

        /// <summary>
        /// Matches on the rotary encoder's EncoderTag and passes the raw data value to that
        /// encoder.
        /// </summary>
        public void vUpdateEncoder(int nControlID, int nData)
        {
            try
            {
                foreach (var cStrip in FaderLists)
                {
                    if (nControlID == cStrip.ChannelFaderRotary.EncoderTag)
                    {
                        cStrip.ChannelFaderRotary.vSetEncoderData(nData);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
        }

        /// <summary>
        /// Sets the slider of the strip whose FaderTag matches; vUpdateFaderGlow below finds its
        /// strip the same way.
        /// </summary>
        public void vUpdateFaderSlider(Int32 nControlID, Int32 nData)
        {
            try
            {
                foreach (var cStrip in FaderLists)
                {
                    if (nControlID == cStrip.ChannelFader.FaderTag)
                    {
                        cStrip.ChannelFader.SliderValue = nData;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
        }

        public void vUpdateFaderGlow(Int32 nControlID, Int32 nColorIndex)
        {
            try
            {
                foreach (var cStrip in FaderLists)
                {
                    if (nControlID == cStrip.ChannelFader.FaderTag)
                    {
                        cStrip.ChannelFader.vUpdateFaderElement(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
        }

        /// <summary>
        /// Finds the strip by its fader tag, not by an encoder tag, so callers must pass the fader
        /// control ID to light that strip's encoder centre LED.
        /// </summary>
        public void vUpdateEncoderCentreLED(Int32 nControlID, Int32 nColorIndex)
        {
            try
            {
                foreach (var cStrip in FaderLists)
                {
                    if (nControlID == cStrip.ChannelFader.FaderTag)
                    {
                        cStrip.FaderEncoderLED.vUpdateCenterLED(nColorIndex);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
        }

        /// <summary>
        /// Translates the LCD string index through m_FaderStripLCDString. The bound check skips
        /// positions at or beyond LayerFaderCount. An index outside 2 to 31 is not a key, so the
        /// indexer throws KeyNotFoundException, which is not caught here.
        /// </summary>
        public void vUpdateLCDInputChannelName(int nLCDIndex, string strChannelName)
        {
            if (m_FaderStripLCDString[nLCDIndex] < CVirtualConsoleInterface.LayerFaderCount)
                FaderLists[m_FaderStripLCDString[nLCDIndex]].ChannelLCD.ChannelName = strChannelName;
        }

        /// <summary>
        /// The display map is checked first and passes false to vUpdateLCDColor; the meter map
        /// passes true. A key found in neither map is ignored.
        /// </summary>
        public void vUpdateLCDDispChannelColor(int nLCDDispColorKey, int nColorIndex)
        {
            if (m_FaderLCDChannelDisplayColor.ContainsKey(nLCDDispColorKey))
            {
                FaderLists[m_FaderLCDChannelDisplayColor[nLCDDispColorKey]].ChannelLCD.vUpdateLCDColor(nColorIndex, false);
                return;
            }
            if (m_FaderLCDChannelMeterColor.ContainsKey(nLCDDispColorKey))
            {
                FaderLists[m_FaderLCDChannelMeterColor[nLCDDispColorKey]].ChannelLCD.vUpdateLCDColor(nColorIndex, true);
                return;
            }
        }

        /// <summary>
        /// Returns the matched strip's current fader background, or the off glow brush when no
        /// strip matches.
        /// </summary>
        public System.Windows.Media.DrawingBrush GetFaderGlow(Int32 nControlID)
        {
            DrawingBrush dbFaderGlow = ControlColorProperty.m_dbfad_OFF;
            foreach (var cStrip in FaderLists)
            {
                if (nControlID == cStrip.ChannelFader.FaderTag)
                {
                    dbFaderGlow = cStrip.ChannelFader.FaderBackGround;
                    break;
                }
            }
            return dbFaderGlow;
        }

        public Int32 GetFaderValue(Int32 nControlID)
        {
            // Zero is also the result when no strip matches, so a zero return does not prove the
            // control exists.
            Int32 nFaderValue = 0;
            foreach (var cStrip in FaderLists)
            {
                if (nControlID == cStrip.ChannelFader.FaderTag)
                {
                    nFaderValue = (Int32)cStrip.ChannelFader.SliderValue;

                    break;
                }
            }
            return nFaderValue;
        }

        /// <summary>
        /// nEncoderSegment is 1-based, so segment 1 reads RotaryLED[0]. A segment counts as lit
        /// when its fill differs from the encoder's default fill. False is also returned when no
        /// strip matches.
        /// </summary>
        public bool GetEncoderSegment(int nControlID, int nEncoderSegment)
        {
            bool bReturnVal = false;
            foreach (var cStrip in FaderLists)
            {
                if (nControlID == cStrip.ChannelFaderRotary.EncoderTag)
                {
                    bReturnVal = (cStrip.ChannelFaderRotary.DefaultLEDFill != cStrip.ChannelFaderRotary.RotaryLED[nEncoderSegment - 1].LEDFillColor);
                    break;
                }
            }
            return bReturnVal;
        }

        public SolidColorBrush GetONSwitchLed(int nControlID)
        {
            // The off brush is the default; the SOLO and SEL getters below work the same way.
            SolidColorBrush scbReturnVal = ControlColorProperty.m_scbColor_OFF;
            foreach (var cStrip in FaderLists)
            {
                if (nControlID == cStrip.ChannelFaderON.ButtonTag)
                {
                    scbReturnVal = cStrip.ChannelFaderON.ButtonBackGround;
                    break;
                }
            }
            return scbReturnVal;
        }

        public SolidColorBrush GetSOLOSwitchLed(int nControlID)
        {
            SolidColorBrush scbReturnVal = ControlColorProperty.m_scbColor_OFF;
            foreach (var cStrip in FaderLists)
            {
                if (nControlID == cStrip.ChannelFaderSOLO.ButtonTag)
                {
                    scbReturnVal = cStrip.ChannelFaderSOLO.ButtonBackGround;
                    break;
                }
            }
            return scbReturnVal;
        }

        public SolidColorBrush GetSELSwitchLed(int nControlID)
        {
            SolidColorBrush scbReturnVal = ControlColorProperty.m_scbColor_OFF;
            foreach (var cStrip in FaderLists)
            {
                if (nControlID == cStrip.ChannelFaderSEL.ButtonTag)
                {
                    scbReturnVal = cStrip.ChannelFaderSEL.ButtonBackGround;
                    break;
                }
            }
            return scbReturnVal;
        }

        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // Each strip adds three entries, keyed by its ON, SEL and SOLO button tags, and each
            // entry holds that button's background as a color string.
            foreach (CFaderStripViewModel cStripVM in FaderLists)
            {
                m_cCaptureState.vCaptureState(DictLEDStatus, cStripVM.ChannelFaderON.ButtonTag, StringColorData.GetColorString(cStripVM.ChannelFaderON.ButtonBackGround));
                m_cCaptureState.vCaptureState(DictLEDStatus, cStripVM.ChannelFaderSEL.ButtonTag, StringColorData.GetColorString(cStripVM.ChannelFaderSEL.ButtonBackGround));
                m_cCaptureState.vCaptureState(DictLEDStatus, cStripVM.ChannelFaderSOLO.ButtonTag, StringColorData.GetColorString(cStripVM.ChannelFaderSOLO.ButtonBackGround));
            }
        }

        /// <summary>
        /// Records each strip's slider value as an int under its fader tag. vCaptureFaderGlowStatus
        /// below stores the glow color string under the same tag.
        /// </summary>
        public void vCaptureFaderStatus(Dictionary<int, int> DictFaderStatus)
        {
            foreach (CFaderStripViewModel cStripVM in FaderLists)
            {
                m_cCaptureState.vCaptureState(DictFaderStatus, cStripVM.ChannelFader.FaderTag, (int)cStripVM.ChannelFader.SliderValue);
            }
        }

        public void vCaptureFaderGlowStatus(Dictionary<int, string> DictFaderGlowStatus)
        {
            foreach (CFaderStripViewModel cStripVM in FaderLists)
            {
                m_cCaptureState.vCaptureState(DictFaderGlowStatus, cStripVM.ChannelFader.FaderTag, StringColorData.GetColorString(cStripVM.ChannelFader.FaderBackGround));
            }
        }

        /// <summary>
        /// Passes the default fill and the whole LED collection to the capture helper, which
        /// produces the int array stored for each encoder tag.
        /// </summary>
        public void vCaptureEncoderSegmentStatus(Dictionary<int, int[]> DictEncoderSegmentStatus)
        {
            foreach (CFaderStripViewModel cStripVM in FaderLists)
            {
                m_cCaptureState.vCaptureState(DictEncoderSegmentStatus, cStripVM.ChannelFaderRotary.EncoderTag, cStripVM.ChannelFaderRotary.DefaultLEDFill, cStripVM.ChannelFaderRotary.RotaryLED);
            }
        }
        /* #region Properties */

        public List<CFaderStripViewModel> FaderLists { get; private set; }
        public CCommonEventHandlers Handle
        {
            get { return m_FaderControlEvents; }
        }
        /* #endregion Properties */
    }
}
