// Stand-in for the maker's control library VirtualUserControlLib: CTouchScreenViewModel, the model of the
// touch-screen window (engine drawing panel, its buttons, taps, LEX adjusters, knob, keys and wheel).

using System;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.Views;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// Model of the touch-screen window. The engine draws into panel; the window's buttons and
    /// adjusters and its keys, typed text and mouse wheel are raised as events for the program.
    /// </summary>
    public class CTouchScreenViewModel
    {
        #region Events
        /// <summary>Raised for Enter, Up and Down; the arguments are the window's KeyEventArgs.</summary>
        public event EventHandler RaiseTouchControlEvent;
        /// <summary>Raised for typed text; KeyPressVal holds the first typed character.</summary>
        public event EventHandler RaiseTextInputEvent;
        /// <summary>Raised for the mouse wheel over the knob or the window; IsNavPressedUP gives the direction.</summary>
        public event MouseWheelEventHandler RaiseMouseEvent;
        #endregion

        #region Variables
        private readonly CButtonViewModel m_cMENUButton;
        private readonly CButtonViewModel m_cApplyButton;
        private readonly CButtonViewModel m_cCUEListButton;
        private readonly CButtonViewModel m_cSTOREButton;
        private readonly CButtonViewModel m_cNEXTButton;
        private readonly CButtonViewModel m_cRECALLButton;
        private readonly CButtonViewModel m_cLexButton;
        private readonly CButtonViewModel m_cTap1Button;
        private readonly CButtonViewModel m_cTap2Button;
        private readonly CButtonViewModel m_cTap3Button;
        private readonly CButtonViewModel m_cTap4Button;
        private readonly CRotaryAdjusterViewModel m_cRotaryKnob;
        private readonly CRotaryAdjusterViewModel m_cAdjusterLEX1;
        private readonly CRotaryAdjusterViewModel m_cAdjusterLEX2;
        private readonly CRotaryAdjusterViewModel m_cAdjusterLEX3;
        private readonly CRotaryAdjusterViewModel m_cAdjusterLEX4;
        private readonly System.Windows.Forms.Panel m_pnlTouchScreen;
        private readonly WindowsFormsHost m_wfhTouchScreen;
        private readonly CTouchScreenView m_wndTouchScreen;
        private char m_chKeyPressVal;
        private bool m_bNavPressedUP;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the buttons, adjusters and the (hidden) touch-screen window.
        /// </summary>
        public CTouchScreenViewModel(string strMenu, int nMenuTag, string strApply, int nApplyTag,
            string strCueList, int nCueListTag, string strStore, int nStoreTag, string strNext, int nNextTag,
            string strRecall, int nRecallTag, string strLex, int nLexTag, int nTapBaseTag, int nKnobTag,
            int nLexAdjusterBaseTag, Brush brushPanelBackground, Brush brushPanelForeground,
            Color colorMainControl, Color colorDimmedControl)
        {
            m_cMENUButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, strMenu, nMenuTag);
            m_cApplyButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, strApply, nApplyTag);
            m_cCUEListButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, strCueList, nCueListTag);
            m_cSTOREButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, strStore, nStoreTag);
            m_cNEXTButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, strNext, nNextTag);
            m_cRECALLButton = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, strRecall, nRecallTag);
            m_cLexButton = new CButtonViewModel(eButtonColor.ORANGE, eButtonColor.BLACK, strLex, nLexTag);
            m_cTap1Button = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, "TAP 1", nTapBaseTag);
            m_cTap2Button = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, "TAP 2", nTapBaseTag + 1);
            m_cTap3Button = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, "TAP 3", nTapBaseTag + 2);
            m_cTap4Button = new CButtonViewModel(eButtonColor.WHITE, eButtonColor.BLACK, "TAP 4", nTapBaseTag + 3);

            m_cRotaryKnob = new CRotaryAdjusterViewModel(nKnobTag, true);
            m_cAdjusterLEX1 = new CRotaryAdjusterViewModel(nLexAdjusterBaseTag, false);
            m_cAdjusterLEX2 = new CRotaryAdjusterViewModel(nLexAdjusterBaseTag + 1, false);
            m_cAdjusterLEX3 = new CRotaryAdjusterViewModel(nLexAdjusterBaseTag + 2, false);
            m_cAdjusterLEX4 = new CRotaryAdjusterViewModel(nLexAdjusterBaseTag + 3, false);

            // The engine draws into this panel through its window handle.
            m_pnlTouchScreen = new System.Windows.Forms.Panel();
            m_pnlTouchScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            m_pnlTouchScreen.BackColor = System.Drawing.Color.Black;
            m_wfhTouchScreen = new WindowsFormsHost();
            m_wfhTouchScreen.Child = m_pnlTouchScreen;

            m_wndTouchScreen = new CTouchScreenView();
            m_wndTouchScreen.Background = (null != brushPanelBackground)
                ? brushPanelBackground : new SolidColorBrush(Color.FromRgb(32, 32, 32));
            m_wndTouchScreen.Foreground = (null != brushPanelForeground)
                ? brushPanelForeground : Brushes.White;
            m_wndTouchScreen.vSetAdjusterColors(colorMainControl, colorDimmedControl);
            m_wndTouchScreen.DataContext = this;
        }
        #endregion

        #region Properties
        /// <summary>MENU button.</summary>
        public CButtonViewModel TouchScreenMENU
        {
            get { return m_cMENUButton; }
        }

        /// <summary>APPLY button.</summary>
        public CButtonViewModel TouchScreenApply
        {
            get { return m_cApplyButton; }
        }

        /// <summary>CUE LIST button.</summary>
        public CButtonViewModel TouchScreenCUEList
        {
            get { return m_cCUEListButton; }
        }

        /// <summary>STORE button.</summary>
        public CButtonViewModel TouchScreenSTORE
        {
            get { return m_cSTOREButton; }
        }

        /// <summary>NEXT button.</summary>
        public CButtonViewModel TouchScreenNEXT
        {
            get { return m_cNEXTButton; }
        }

        /// <summary>RECALL button.</summary>
        public CButtonViewModel ToucScreenRECALL
        {
            get { return m_cRECALLButton; }
        }

        /// <summary>LEX button.</summary>
        public CButtonViewModel LexButton
        {
            get { return m_cLexButton; }
        }

        /// <summary>LEX tap 1.</summary>
        public CButtonViewModel Tap1Button
        {
            get { return m_cTap1Button; }
        }

        /// <summary>LEX tap 2.</summary>
        public CButtonViewModel Tap2Button
        {
            get { return m_cTap2Button; }
        }

        /// <summary>LEX tap 3.</summary>
        public CButtonViewModel Tap3Button
        {
            get { return m_cTap3Button; }
        }

        /// <summary>LEX tap 4.</summary>
        public CButtonViewModel Tap4Button
        {
            get { return m_cTap4Button; }
        }

        /// <summary>Touch-screen knob.</summary>
        public CRotaryAdjusterViewModel RotaryKnob
        {
            get { return m_cRotaryKnob; }
        }

        /// <summary>LEX adjuster 1.</summary>
        public CRotaryAdjusterViewModel AdjusterLEX1
        {
            get { return m_cAdjusterLEX1; }
        }

        /// <summary>LEX adjuster 2.</summary>
        public CRotaryAdjusterViewModel AdjusterLEX2
        {
            get { return m_cAdjusterLEX2; }
        }

        /// <summary>LEX adjuster 3.</summary>
        public CRotaryAdjusterViewModel AdjusterLEX3
        {
            get { return m_cAdjusterLEX3; }
        }

        /// <summary>LEX adjuster 4.</summary>
        public CRotaryAdjusterViewModel AdjusterLEX4
        {
            get { return m_cAdjusterLEX4; }
        }

        /// <summary>Host of the engine's drawing panel.</summary>
        public WindowsFormsHost TouchScreenWFH
        {
            get { return m_wfhTouchScreen; }
        }

        /// <summary>Panel the engine draws into (through its Handle).</summary>
        public System.Windows.Forms.Panel panel
        {
            get { return m_pnlTouchScreen; }
        }

        /// <summary>The touch-screen window; built hidden, shown by the program.</summary>
        public Window TouchScreen
        {
            get { return m_wndTouchScreen; }
        }

        /// <summary>First character of the last typed text.</summary>
        public char KeyPressVal
        {
            get { return m_chKeyPressVal; }
        }

        /// <summary>True when the last wheel turn was upwards.</summary>
        public bool IsNavPressedUP
        {
            get { return m_bNavPressedUP; }
        }
        #endregion

        #region Methods called by the window
        /// <summary>
        /// Passes Enter, Up and Down on to RaiseTouchControlEvent.
        /// </summary>
        /// <param name="e">Key arguments of the window.</param>
        internal void vOnKeyDown(KeyEventArgs e)
        {
            if ((Key.Enter == e.Key) || (Key.Up == e.Key) || (Key.Down == e.Key))
            {
                EventHandler ehHandler = RaiseTouchControlEvent;
                if (null != ehHandler)
                {
                    ehHandler(this, e);
                }
            }
        }

        /// <summary>
        /// Keeps the first typed character and raises RaiseTextInputEvent.
        /// </summary>
        /// <param name="e">Text arguments of the window.</param>
        internal void vOnTextInput(TextCompositionEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Text))
            {
                m_chKeyPressVal = e.Text[0];
                EventHandler ehHandler = RaiseTextInputEvent;
                if (null != ehHandler)
                {
                    ehHandler(this, e);
                }
            }
        }

        /// <summary>
        /// Keeps the wheel direction and raises RaiseMouseEvent.
        /// </summary>
        /// <param name="e">Wheel arguments of the window.</param>
        internal void vOnMouseWheel(MouseWheelEventArgs e)
        {
            m_bNavPressedUP = (e.Delta > 0);
            MouseWheelEventHandler mwHandler = RaiseMouseEvent;
            if (null != mwHandler)
            {
                mwHandler(this, e);
            }
        }
        #endregion
    }
}
