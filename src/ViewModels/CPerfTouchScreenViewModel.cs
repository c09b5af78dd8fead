using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using VirtualPerformer.Common;
using VirtualPerformer.Event_Handlers;
using VirtualPerformer.Models;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;
using VCommonConsoleLib.Interfaces;
using System.Windows.Forms.Integration;
using VirtualPerformer.TestHarness;
using System.Collections.Generic;
using nsVirtualApiPerformer;

namespace VirtualPerformer.ViewModels
{
    /// <summary>
    /// Holds the seven main-surface buttons and the touch-screen window. Every input from either
    /// one is turned into a hardware event or keypress on IStartComms.
    /// </summary>
    internal class CPerfTouchScreenViewModel
    {
        /// <summary>
        /// This field is static, so it is shared by all instances. Each constructor call replaces
        /// it, and the earlier instance's handlers stay attached to the old window.
        /// </summary>
        static private CTouchScreenViewModel m_cTouchWindow;
        private CButtonViewModel m_cMENUButton;
        private CButtonViewModel m_cAPPLYButton;
        private CButtonViewModel m_cLEXButton;
        private CButtonViewModel m_cCueListButton;
        private CButtonViewModel m_cStoreButton;
        private CButtonViewModel m_cNextButton;
        private CButtonViewModel m_cRecallButton;
        private CCommonEventHandlers m_cEventHandler;
        /// <summary>
        /// Control ID sent with every text keypress from the touch screen.
        /// </summary>
        static private String m_strtagTSGUINAV = "TSGUINAV";
        

        public CPerfTouchScreenViewModel()
        {
            // These tags must equal the tags given to CTouchScreenViewModel below. Updates are
            // matched against the touch-screen tags, and LED reads against these, so a mismatch
            // leaves one copy out of step. LEX starts orange and the others start white.
            m_cAPPLYButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, "APPLY", 239);
            m_cMENUButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, "MENU", 238);
            m_cLEXButton = new CButtonViewModel(eButtonColor.ORANGE, eButtonColor.BLACK, "LEX", 252);
            m_cCueListButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, "CUE LIST", 241);
            m_cNextButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, "NEXT", 242);
            m_cRecallButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, "RECALL", 244);
            m_cStoreButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, "STORE", 243);
            
            Color colorDimmedControl = System.Windows.Media.Color.FromRgb(229, 228, 226);
            Color colorMainControl = System.Windows.Media.Color.FromRgb(115, 111, 110);
            // The seven name/tag pairs repeat the surface button tags above.
            m_cTouchWindow = new CTouchScreenViewModel("MENU", 238, "APPLY",
                239, "CUE LIST", 241, "STORE", 243,
                "NEXT", 242, "RECALL", 244, "LEX",
                252, 248, 62, 57, null, null, colorMainControl, colorDimmedControl);

            // This must be set before vSetEventHandler, which builds delegates from this instance.
            // A null receiver there would throw.
            m_cEventHandler = CCommonEventHandlers.CtrlEventHandler;

            vSetSwitchFontSize();
            // This runs after m_cTouchWindow exists, because every subscription goes through its
            // child controls.
            vSetEventHandler();
        }

        /// <summary>
        /// this function is used to set touchscreen switches button fonts.
        /// </summary>
        private void vSetSwitchFontSize()
        {
            m_cAPPLYButton.SetFontSize = 14.0;
            m_cMENUButton.SetFontSize = 14.0;
            m_cLEXButton.SetFontSize = 14.0;
            m_cCueListButton.SetFontSize = 13.0;
            m_cNextButton.SetFontSize = 14.0;
            m_cRecallButton.SetFontSize = 13.0;
            m_cStoreButton.SetFontSize = 14.0;
        }

        /// <summary>
        /// this method used to set Event hadlers.
        /// </summary>
        private void vSetEventHandler()
        {
            //Surface Window Event
            //touch screen lex switch events
            m_cTouchWindow.LexButton.RaiseOnMouseButtonEvnt +=
                new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            //touch screen LEX tap-1 switch events
            m_cTouchWindow.Tap1Button.RaiseOnMouseButtonEvnt +=
                    new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            //touch screen LEX tap-2 switch events
            m_cTouchWindow.Tap2Button.RaiseOnMouseButtonEvnt +=
                    new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            //touch screen LEX tap-3 switch events
            m_cTouchWindow.Tap3Button.RaiseOnMouseButtonEvnt +=
                    new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            //touch screen LEX tap-4 switch events
            m_cTouchWindow.Tap4Button.RaiseOnMouseButtonEvnt +=
                    new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            //touch screen CUEList switch Press events
            m_cTouchWindow.TouchScreenCUEList.RaiseOnMouseButtonEvnt +=
                new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            //touch screen NEXT switch Press events
            m_cTouchWindow.TouchScreenNEXT.RaiseOnMouseButtonEvnt +=
                new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            //touch screen STORE switch Press events
            m_cTouchWindow.TouchScreenSTORE.RaiseOnMouseButtonEvnt +=
                new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            //touch screen RECALL switch Press events
            m_cTouchWindow.ToucScreenRECALL.RaiseOnMouseButtonEvnt +=
                new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            //touch screen MENU switch Press events
            m_cTouchWindow.TouchScreenMENU.RaiseOnMouseButtonEvnt +=
                new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            //touch screen APPLY switch Press events
            m_cTouchWindow.TouchScreenApply.RaiseOnMouseButtonEvnt +=
                new EventHandler(m_cEventHandler.OnMouseBtnEvent);
            
            //touch screen rotary knob control events
            m_cTouchWindow.RotaryKnob.RaiseRotaryAdjusterDoubleClickEvent +=
                new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            // All five adjusters share the same three handlers. The handlers tell them apart by
            // the sender's IsTouchScreenAdjuster and RotaryAdjusterTag.
            m_cTouchWindow.RotaryKnob.RaiseRotaryMouseDownUPEvent +=
                new EventHandler(OnRotaryAdjusterMouseDownUpEvnt);
            m_cTouchWindow.RotaryKnob.RaiseRotaryMouseMoveEvent +=
                new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            //touch screen LEX adjuster-1 rotary control events
            m_cTouchWindow.AdjusterLEX1.RaiseRotaryAdjusterDoubleClickEvent +=
                new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX1.RaiseRotaryMouseDownUPEvent +=
                new EventHandler(OnRotaryAdjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX1.RaiseRotaryMouseMoveEvent +=
                new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            //touch screen LEX adjuster-2 rotary control events
            m_cTouchWindow.AdjusterLEX2.RaiseRotaryAdjusterDoubleClickEvent +=
                new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX2.RaiseRotaryMouseDownUPEvent +=
                new EventHandler(OnRotaryAdjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX2.RaiseRotaryMouseMoveEvent +=
                 new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            //touch screen LEX adjuster-3 rotary control events
            m_cTouchWindow.AdjusterLEX3.RaiseRotaryAdjusterDoubleClickEvent +=
                new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX3.RaiseRotaryMouseDownUPEvent +=
                new EventHandler(OnRotaryAdjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX3.RaiseRotaryMouseMoveEvent +=
                 new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            //touch screen LEX adjuster-4 rotary control events
            m_cTouchWindow.AdjusterLEX4.RaiseRotaryAdjusterDoubleClickEvent +=
                new EventHandler(OnRotaryAdjusterDoubleClickEvnt);
            m_cTouchWindow.AdjusterLEX4.RaiseRotaryMouseDownUPEvent +=
                new EventHandler(OnRotaryAdjusterMouseDownUpEvnt);
            m_cTouchWindow.AdjusterLEX4.RaiseRotaryMouseMoveEvent +=
                 new EventHandler(OnRotaryAdjusterMouseMoveEvnt);
            m_cTouchWindow.RaiseTouchControlEvent +=
                new EventHandler(OnWinFormHostKeyEvnt);
            //touch screen TextInput control events
            m_cTouchWindow.RaiseTextInputEvent +=
                new EventHandler(OnWinFormHostTextEvnt);
            //touch screen RotaryKnob control mouse wheel events
            m_cTouchWindow.RaiseMouseEvent +=
                new MouseWheelEventHandler(OnMouseWheelEvent);
            //touch screen window closing, and the main window's closing, save its state and place
            m_cTouchWindow.TouchScreen.Closing += new CancelEventHandler(OnTouchScreenClosingEvnt);
            CVirtualConsoleInterface.TouchScreenOwner.Closing += new CancelEventHandler(OnTouchScreenOwnerClosingEvnt);

            //surface main window switch's events
            m_cMENUButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cAPPLYButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cLEXButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cCueListButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cStoreButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cNextButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);
            m_cRecallButton.RaiseOnMouseButtonEvnt += new EventHandler(OnMainSurfaceBtnEvnt);            
        }

        /// <summary>
        /// this function is used to send hardware events.
        /// </summary>
        /// <param name="nControlID"></param>
        /// <param name="nData"></param>
        private void vSendHardwareEvent(int nControlID, int nData)
        {
            // The bool result is not used here.
            CVirtualConsoleInterface.IStartComms.SendHardwareEvent(nControlID, nData);
        }

        /// <summary>
        /// this function is used to enable adjuster or disable adjuster.
        /// </summary>
        /// <param name="bEnableAdjuster"></param>
        private void vEnableRotaryAdjuster(bool bEnableAdjuster)
        {
            // All five adjusters always get the same enabled state.
            TouchScreenWnd.AdjusterLEX1.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.AdjusterLEX2.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.AdjusterLEX3.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.AdjusterLEX4.IsAdjusterEnable = bEnableAdjuster;
            TouchScreenWnd.RotaryKnob.IsAdjusterEnable = bEnableAdjuster;
        }

        /// <summary>
        /// this function is used to send Rotary knob mouse wheel events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseWheelEvent(object sender, MouseWheelEventArgs e)
        {
            // Each wheel event sends exactly one step on control 62, whatever the size of e.Delta.
            // The direction comes from IsNavPressedUP, not from the wheel: true gives +1,
            // otherwise -1.
            vSendHardwareEvent((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_DISPLAY, (m_cTouchWindow.IsNavPressedUP) ? 1 : -1);
        }

        /// <summary>
        /// this function is used to update touchscreen controls.
        /// </summary>
        /// <param name="nControlID"></param>
        /// <param name="nColorIndex"></param>
        public void vUpdateTouchScreenControls(int nControlID, int nColorIndex)
        {
            // An unknown ID matches no branch and changes nothing. Each branch updates the
            // touch-screen copy and the surface copy with the same index so they match.
            if (nControlID == TouchScreenWnd.TouchScreenCUEList.ButtonTag)
            {
                TouchScreenWnd.TouchScreenCUEList.vUpdateElement(nColorIndex);
                CueListBtn.vUpdateElement(nColorIndex);
                // The ribbon state is read after the update, so it follows the new enabled state.
                CVirtualConsoleInterface.MainWindow.IsRibbonCuelistEnabled = CueListBtn.IsBtnEnable;
            }
            else if (nControlID == TouchScreenWnd.TouchScreenNEXT.ButtonTag)
            {
                TouchScreenWnd.TouchScreenNEXT.vUpdateElement(nColorIndex);
                NextButton.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonNextEnabled = NextButton.IsBtnEnable;
            }
            else if (nControlID == TouchScreenWnd.TouchScreenSTORE.ButtonTag)
            {
                TouchScreenWnd.TouchScreenSTORE.vUpdateElement(nColorIndex);
                StoreList.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonStoreEnabled = StoreList.IsBtnEnable;
            }
            else if (nControlID == TouchScreenWnd.ToucScreenRECALL.ButtonTag)
            {
                TouchScreenWnd.ToucScreenRECALL.vUpdateElement(nColorIndex);
                RecallBtn.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonRecallEnabled = RecallBtn.IsBtnEnable;
            }
            else if (nControlID == TouchScreenWnd.TouchScreenMENU.ButtonTag)
            {
                TouchScreenWnd.TouchScreenMENU.vUpdateElement(nColorIndex);
                SurfaceMENUButton.vUpdateElement(nColorIndex);
                CVirtualConsoleInterface.MainWindow.IsRibbonMenuEnabled = SurfaceMENUButton.IsBtnEnable;
            }
            else if (nControlID == TouchScreenWnd.TouchScreenApply.ButtonTag)
            {
                // APPLY has no ribbon flag to mirror.
                TouchScreenWnd.TouchScreenApply.vUpdateElement(nColorIndex);
                ApplyButton.vUpdateElement(nColorIndex);
            }
            else if (nControlID == TouchScreenWnd.LexButton.ButtonTag)
            {
                TouchScreenWnd.LexButton.vUpdateElement(nColorIndex);
                LexButton.vUpdateElement(nColorIndex);
                // Every LEX update enables all five adjusters, whatever colour index arrives.
                vEnableRotaryAdjuster(true);
            }
        }

        /// <summary>
        /// this function is used to get touchscreen switch led.
        /// </summary>
        /// <param name="nControlID"></param>
        /// <returns></returns>
        public SolidColorBrush GetTouchScreenSwitchesLed(int nControlID)
        {
            // IDs that match no surface button report the OFF brush.
            SolidColorBrush switchLedColor = ControlColorProperty.m_scbColor_OFF;
            if (nControlID == m_cAPPLYButton.ButtonTag)
            {
                switchLedColor = m_cAPPLYButton.ButtonBackGround;
            }
            else if (nControlID == m_cMENUButton.ButtonTag)
            {
                switchLedColor = m_cMENUButton.ButtonBackGround;
            }
            else if (nControlID == m_cLEXButton.ButtonTag)
            {
                switchLedColor = m_cLEXButton.ButtonBackGround;
            }
            else if (nControlID == m_cCueListButton.ButtonTag)
            {
                switchLedColor = m_cCueListButton.ButtonBackGround;
            }
            else if (nControlID == m_cStoreButton.ButtonTag)
            {
                switchLedColor = m_cStoreButton.ButtonBackGround;
            }
            else if (nControlID == m_cNextButton.ButtonTag)
            {
                switchLedColor = m_cNextButton.ButtonBackGround;
            }
            else if (nControlID == m_cRecallButton.ButtonTag)
            {
                switchLedColor = m_cRecallButton.ButtonBackGround;
            }
            return switchLedColor;
        }

        /// <summary>
        /// This function is used to collect Leds status into dictionary.
        /// </summary>
        /// <param name="DictLEDStatus"> dictionary to collect leds </param>
        public void vCaptureLedStatus(Dictionary<int, String> DictLEDStatus)
        {
            // Each button's brush is stored as a colour name under its tag. A brush not found in
            // StringColorData is stored as an empty string.
            CCaptureState cCaptureState = CCaptureState.CaptureStateInstance;

            cCaptureState.vCaptureState(DictLEDStatus, m_cAPPLYButton.ButtonTag, StringColorData.GetColorString(m_cAPPLYButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus, m_cMENUButton.ButtonTag, StringColorData.GetColorString(m_cMENUButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus, m_cLEXButton.ButtonTag, StringColorData.GetColorString(m_cLEXButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus, m_cCueListButton.ButtonTag, StringColorData.GetColorString(m_cCueListButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus, m_cStoreButton.ButtonTag, StringColorData.GetColorString(m_cStoreButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus, m_cNextButton.ButtonTag, StringColorData.GetColorString(m_cNextButton.ButtonBackGround));
            cCaptureState.vCaptureState(DictLEDStatus, m_cRecallButton.ButtonTag, StringColorData.GetColorString(m_cRecallButton.ButtonBackGround));
        }

        /// <summary>
        /// this function is used to generate double click events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRotaryAdjusterDoubleClickEvnt(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a CRotaryAdjusterViewModel throws here, and the exception
                // is reported below. Only the touch-screen adjuster reacts to a double click, and
                // it sends just a press (1) on 240, with no release.
                if (((CRotaryAdjusterViewModel)sender).IsTouchScreenAdjuster)
                {
                    vSendHardwareEvent((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_DISPLAY_ENCODER, 1);
                }
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
            }
        }

        /// <summary>
        /// this function is used to generate mouse down events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRotaryAdjusterMouseDownUpEvnt(object sender, EventArgs e)
        {
            try
            {
                if (((CRotaryAdjusterViewModel)sender).IsTouchScreenAdjuster)
                {
                    // The touch-screen adjuster reports down/up on the fixed control 240 rather
                    // than on its own tag. Down sends 1 and up sends 0.
                    vSendHardwareEvent((int)EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_DISPLAY_ENCODER, ((CRotaryAdjusterViewModel)sender).IsMousedown ? 1 : 0);
                }
                else
                {
                    vSendHardwareEvent(((CRotaryAdjusterViewModel)sender).RotaryAdjusterTag,
                        ((CRotaryAdjusterViewModel)sender).IsMousedown ? 1 : 0);
                }
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
            }
        }

        /// <summary>
        /// this function is used to generate mouse Move events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRotaryAdjusterMouseMoveEvnt(object sender, EventArgs e)
        {
            try
            {
                CRotaryAdjusterViewModel cUserCtrl = ((CRotaryAdjusterViewModel)sender);
                // The same delta is sent SendCount times, so a SendCount of 0 or less sends
                // nothing. For example, SendCount 3 with delta -1 sends three events of -1, a net
                // move of -3.
                for (int nItr = 0; nItr < cUserCtrl.SendCount; ++nItr)
                {
                    // The touch-screen adjuster sends AdjusterKnobDelta, and the others send
                    // Delta. Both always go to the adjuster's own tag.
                    vSendHardwareEvent(cUserCtrl.RotaryAdjusterTag, (cUserCtrl.IsTouchScreenAdjuster)
                        ? cUserCtrl.AdjusterKnobDelta : cUserCtrl.Delta);
                }
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
            }
        }

        /// <summary>
        /// this function is used to forwardset text events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnWinFormHostTextEvnt(object sender, EventArgs e)
        {
            // The character comes from the window's KeyPressVal, not from the event arguments.
            CVirtualConsoleInterface.IStartComms.SendKeypressMessage(m_strtagTSGUINAV, TouchScreenWnd.KeyPressVal);
        }

        /// <summary>
        /// this function is used to forwardset key events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnWinFormHostKeyEvnt(object sender, EventArgs e)
        {
            try
            {
                // Both casts throw on an unexpected sender or arguments type, and the exception is
                // reported below. Keys other than Enter, Up and Down are ignored.
                CTouchScreenViewModel cTouchScreenViewModel = (CTouchScreenViewModel)sender;
                Key key = ((KeyEventArgs)e).Key;
                switch (key)
                {
                    case Key.Enter:
                        // Enter sends only a press (1) on the APPLY tag, with no release.
                        vSendHardwareEvent(cTouchScreenViewModel.TouchScreenApply.ButtonTag, 1);
                        break;
                    case Key.Down:
                        // A knob tagged 62, the same control the mouse wheel drives, sends its
                        // arrow steps to 253 instead. Any other knob tag receives the step
                        // directly.
                        if (cTouchScreenViewModel.RotaryKnob.RotaryAdjusterTag == (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_DISPLAY)
                        {
                            vSendHardwareEvent(253, -1);
                        }
                        else
                        {
                            vSendHardwareEvent(cTouchScreenViewModel.RotaryKnob.RotaryAdjusterTag, -1);
                        }
                        // Only the arrow keys move focus back to TouchScreenWFH.
                        cTouchScreenViewModel.TouchScreenWFH.Focus();
                        break;
                    case Key.Up:
                        if (cTouchScreenViewModel.RotaryKnob.RotaryAdjusterTag == (int)EPerformerControlID.E_PERFORMER_CONTROL_ID_ENCODER_DISPLAY)
                        {
                            vSendHardwareEvent(253, 1);
                        }
                        else
                        {
                            vSendHardwareEvent(cTouchScreenViewModel.RotaryKnob.RotaryAdjusterTag, 1);
                        }
                        cTouchScreenViewModel.TouchScreenWFH.Focus();
                        break;
                }
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
            }
        }

        /// <summary>
        /// this function is used to generate events when surface buttons are pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMainSurfaceBtnEvnt(object sender, EventArgs e)
        {
            try
            {
                // Any surface button press or release first reveals a hidden touch screen. A
                // Collapsed window is left as it is.
                if (Visibility.Hidden == TouchScreenWnd.TouchScreen.Visibility)
                {
                    TouchScreenWnd.TouchScreen.Visibility = Visibility.Visible;
                }
                // Down sends 1 and up sends 0 on the button's own tag.
                vSendHardwareEvent(((CButtonViewModel)sender).ButtonTag, ((CButtonViewModel)sender).IsMouseDown ? 1 : 0);
            }
            catch (Exception eHandle)
            {
                CVirtualConsoleInterface.MainWindow.ReportError.vReportError(eHandle);
            }
        }

        /// <summary>
        /// this function is used to save the touchscreen window state when it is closed.
        /// </summary>
        public void vOnTouchScreenClosed()
        {
            // Visible is stored as 1. Hidden and Collapsed both store 0.
            Properties.Settings.Default.TouchScreenWindowState = (TouchScreenWnd.TouchScreen.Visibility == Visibility.Visible) ? 1 : 0;
            // The position is saved only from a normal window, so minimised or maximised
            // coordinates never replace the last stored position.
            if (TouchScreenWnd.TouchScreen.WindowState == WindowState.Normal)
            {
                Properties.Settings.Default.TouchscreenLeft = TouchScreenWnd.TouchScreen.Left;
                Properties.Settings.Default.TouchscreenTop = TouchScreenWnd.TouchScreen.Top;
            }
            // Without this call the values above are not persisted beyond this session.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// this function is used to save the touchscreen window state when the user closes it.
        /// </summary>
        private void OnTouchScreenClosingEvnt(object sender, CancelEventArgs e)
        {
            vOnTouchScreenClosed();
        }

        /// <summary>
        /// this function is used to save the touchscreen window state when the main window closes:
        /// the owned touchscreen window gets no Closing of its own then, and saves only here (once).
        /// </summary>
        private void OnTouchScreenOwnerClosingEvnt(object sender, CancelEventArgs e)
        {
            m_cTouchWindow.TouchScreen.Closing -= new CancelEventHandler(OnTouchScreenClosingEvnt);
            vOnTouchScreenClosed();
        }

        /// <summary>
        /// this function is used to get performer menu button details.
        /// </summary>
        public CButtonViewModel SurfaceMENUButton
        {
            get { return m_cMENUButton; }
        }

        /// <summary>
        /// this function is used to get performer apply button details.
        /// </summary>
        public CButtonViewModel ApplyButton
        {
            get { return m_cAPPLYButton; }
        }

        /// <summary>
        /// this function is used to get performer lex button details.
        /// </summary>
        public CButtonViewModel LexButton
        {
            get { return m_cLEXButton; }
        }

        /// <summary>
        /// this function is used to get performer cuelist button details.
        /// </summary>
        public CButtonViewModel CueListBtn
        {
            get { return m_cCueListButton; }
        }

        /// <summary>
        /// this function is used to get performer store button details.
        /// </summary>
        public CButtonViewModel StoreList
        {
            get { return m_cStoreButton; }
        }

        /// <summary>
        /// this function is used to get performer next button details.
        /// </summary>
        public CButtonViewModel NextButton
        {
            get { return m_cNextButton; }
        }

        /// <summary>
        /// this function is used to get performer recall button details.
        /// </summary>
        public CButtonViewModel RecallBtn
        {
            get { return m_cRecallButton; }
        }

        /// <summary>
        /// this function is used to get performer touchscreen window details.
        /// </summary>
        public CTouchScreenViewModel TouchScreenWnd
        {
            get { return m_cTouchWindow; }
        }
    }

}
