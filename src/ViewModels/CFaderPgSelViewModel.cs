/*
 * Holds the six fader-layer selection switches (A, B, C, D and the two GEQ switches) as button
 * view models keyed by EFaderSwitchIndex, and exposes each one through its own property for
 * binding. The constructor builds the dictionary and then sets font sizes; the sizing has to come
 * second because it indexes keys that must already exist. Incoming updates and LED queries find a
 * switch by comparing a control ID with each button's ButtonTag. vCaptureLedStatus copies every
 * switch's current color into a dictionary the caller supplies.
 */
using System;
using System.Collections.Generic;
using VirtualUserControlLib.ViewModels;
using VCommonConsoleLib.Common;
using VirtualUserControlLib.Common;
using VirtualPerformer.Event_Handlers;
using System.Windows.Media;
using VirtualPerformer.Common;
using VirtualPerformer.Models;
using VirtualPerformer.TestHarness;

namespace VirtualPerformer.ViewModels
{
    class CFaderPgSelViewModel
    {
        /// <summary>
        /// Keyed by every EFaderSwitchIndex value from 0 through FadersGeqHi. The loops below cast
        /// each integer in that range to the enum and index it directly, so a value in the range
        /// without an entry would throw KeyNotFoundException.
        /// </summary>
        Dictionary<EFaderSwitchIndex, CButtonViewModel> m_FaderLayerSwitch;
        public CFaderPgSelViewModel()
        {
            vInitializeFaderLayerSwitch();
        }


        /// <summary>
        /// The GEQ labels are two lines of text ("GEQ\nLO", "GEQ\nHI"), so they get size 12 while
        /// the single-letter switches get 16.
        /// </summary>
        private void vSetSwitchFontSize()
        {
            m_FaderLayerSwitch[EFaderSwitchIndex.FadersInA].SetFontSize = 16;
            m_FaderLayerSwitch[EFaderSwitchIndex.FadersInB].SetFontSize = 16;
            m_FaderLayerSwitch[EFaderSwitchIndex.FadersBus].SetFontSize = 16;
            m_FaderLayerSwitch[EFaderSwitchIndex.FadersMtx].SetFontSize = 16;
            m_FaderLayerSwitch[EFaderSwitchIndex.FadersGeqLo].SetFontSize = 12;
            m_FaderLayerSwitch[EFaderSwitchIndex.FadersGeqHi].SetFontSize = 12;
        }
        private void vInitializeFaderLayerSwitch()
        {
            // Each entry gets two colors, a label and a numeric ID. The GEQ switches use a
            // green/white pair, while A to D use gray/light steel blue.
            m_FaderLayerSwitch = new Dictionary<EFaderSwitchIndex, CButtonViewModel>()
            {
                {EFaderSwitchIndex.FadersInA,new CButtonViewModel(eButtonColor.Gray,eButtonColor.LightSteelBlue,"A",189)},
                {EFaderSwitchIndex.FadersInB,new CButtonViewModel(eButtonColor.Gray,eButtonColor.LightSteelBlue,"B",190)},
                {EFaderSwitchIndex.FadersBus,new CButtonViewModel(eButtonColor.Gray,eButtonColor.LightSteelBlue,"C",191)},
                {EFaderSwitchIndex.FadersMtx,new CButtonViewModel(eButtonColor.Gray,eButtonColor.LightSteelBlue,"D",192)},
                {EFaderSwitchIndex.FadersGeqLo,new CButtonViewModel(eButtonColor.Green,eButtonColor.White,"GEQ\nLO",193)},
                {EFaderSwitchIndex.FadersGeqHi,new CButtonViewModel(eButtonColor.Green,eButtonColor.White,"GEQ\nHI",194)}
            };

            vSetSwitchFontSize();
        }

        /// <summary>
        /// Searches the switches one by one for a ButtonTag equal to nControlID. The first match
        /// takes the new color index and the loop stops. An ID that matches no switch changes
        /// nothing, and any exception goes to the main window's error reporter instead of
        /// propagating.
        /// </summary>
        public void vUpdateFaderLayerSwitch(Int32 nControlID, Int32 nColorIndex)
        {
            try
            {
                for (int nIndex = 0; nIndex <= (int)EFaderSwitchIndex.FadersGeqHi; ++nIndex)
                {
                    EFaderSwitchIndex eSwitchIndex = (EFaderSwitchIndex)nIndex;
                    if (nControlID == m_FaderLayerSwitch[(EFaderSwitchIndex)nIndex].ButtonTag)
                    {
                        m_FaderLayerSwitch[eSwitchIndex].vUpdateElement(nColorIndex);
                        break;
                    }

                }
            }
            catch (Exception e)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(e);
            }
        }

        public SolidColorBrush GetFaderLayerSwitchLed(int nControlID)
        {
            // This off brush is returned when no switch's tag equals nControlID.
            SolidColorBrush scbReturnVal = ControlColorProperty.m_scbColor_OFF;

            for (int nIndex = 0; nIndex <= (int)EFaderSwitchIndex.FadersGeqHi; ++nIndex)
            {
                if (nControlID == m_FaderLayerSwitch[(EFaderSwitchIndex)nIndex].ButtonTag)
                {
                    scbReturnVal = m_FaderLayerSwitch[(EFaderSwitchIndex)nIndex].ButtonBackGround;
                    break;
                }
            }
            return scbReturnVal;
        }

        public void vCaptureLedStatus(Dictionary<int, string> DictLEDStatus)
        {
            // Uses the shared capture instance. Each switch adds its tag and its background brush
            // converted to a color string.
            CCaptureState CaptureState = CCaptureState.CaptureStateInstance;
            for (int nindex = 0; nindex <= (int)EFaderSwitchIndex.FadersGeqHi; ++nindex)
            {
                CaptureState.vCaptureState(DictLEDStatus, m_FaderLayerSwitch[(EFaderSwitchIndex)(nindex)].ButtonTag, StringColorData.GetColorString(m_FaderLayerSwitch[(EFaderSwitchIndex)(nindex)].ButtonBackGround));
            }
        }

        /* #region Properties */
        public CCommonEventHandlers Handle
        {
            // Returns the shared static handler, so every instance exposes the same object.
            get { return CCommonEventHandlers.CtrlEventHandler; }
        }

        public CButtonViewModel FadersInAButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.FadersInA]; }
        }

        public CButtonViewModel FadersInBButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.FadersInB]; }
        }

        public CButtonViewModel FadersBusButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.FadersBus]; }
        }

        public CButtonViewModel FadersMtxButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.FadersMtx]; }
        }

        public CButtonViewModel FadersGeqLoButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.FadersGeqLo]; }
        }

        public CButtonViewModel FadersGeqHiButton
        {
            get { return m_FaderLayerSwitch[EFaderSwitchIndex.FadersGeqHi]; }
        }
        /* #endregion Properties */
    }
}
