// Stand-in for the maker's control library VirtualUserControlLib: CButtonViewModel, the model of one desk switch
// (text, tag, LED colour, press and release events, Shift-held buttons).

using System;
using System.ComponentModel;
using System.Windows.Media;
using VirtualUserControlLib.Common;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// Model of a desk switch. The view reports presses and releases; the engine's answer sets
    /// the switch colour through vUpdateElement.
    /// </summary>
    public class CButtonViewModel : INotifyPropertyChanged
    {
        #region Events
        /// <summary>Raised when the switch is pressed or released (see vOnMouseButton).</summary>
        public event EventHandler RaiseOnMouseButtonEvnt;
        /// <summary>Raised when a bound property changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Variables
        private static bool m_bShiftKeyPressed;
        private static int m_nButtonHeldID = -1;
        private readonly eButtonColor m_eOnColor;
        private readonly eButtonColor m_eOffColor;
        private readonly string m_strText;
        private readonly int m_nTag;
        private bool m_bMouseDown;
        private bool m_bBtnEnable = true;
        private double m_dFontSize = 12.0;
        private SolidColorBrush m_scbBackGround;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds a switch showing its off colour.
        /// </summary>
        /// <param name="eOnColor">Colour when lit.</param>
        /// <param name="eOffColor">Colour when unlit.</param>
        /// <param name="strText">Text on the switch.</param>
        /// <param name="nTag">Control id of the switch.</param>
        public CButtonViewModel(eButtonColor eOnColor, eButtonColor eOffColor, string strText, int nTag)
        {
            m_eOnColor = eOnColor;
            m_eOffColor = eOffColor;
            m_strText = strText;
            m_nTag = nTag;
            m_scbBackGround = GetColorBrush(m_eOffColor);
        }
        #endregion

        #region Properties
        /// <summary>True while Shift is held; a press is then held until Shift is let go.</summary>
        public static bool IsShiftKeyPressed
        {
            get { return m_bShiftKeyPressed; }
            set { m_bShiftKeyPressed = value; }
        }

        /// <summary>Tag of the switch pressed while Shift was held, -1 when none.</summary>
        public static int ButtonHeldID
        {
            get { return m_nButtonHeldID; }
            set { m_nButtonHeldID = value; }
        }

        /// <summary>Control id of the switch.</summary>
        public int ButtonTag
        {
            get { return m_nTag; }
        }

        /// <summary>Text on the switch.</summary>
        public string ButtonText
        {
            get { return m_strText; }
        }

        /// <summary>True while the switch is pressed.</summary>
        public bool IsMouseDown
        {
            get { return m_bMouseDown; }
        }

        /// <summary>False when the engine last set colour index 0.</summary>
        public bool IsBtnEnable
        {
            get { return m_bBtnEnable; }
        }

        /// <summary>Font size of the switch text.</summary>
        public double SetFontSize
        {
            get { return m_dFontSize; }
            set
            {
                m_dFontSize = value;
                vNotify("SetFontSize");
            }
        }

        /// <summary>Current colour of the switch.</summary>
        public SolidColorBrush ButtonBackGround
        {
            get { return m_scbBackGround; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the colour the engine sent: index 0 is the off colour, any other the on colour.
        /// </summary>
        /// <param name="nColorIndex">Colour index from the engine.</param>
        public void vUpdateElement(int nColorIndex)
        {
            m_scbBackGround = GetColorBrush((0 == nColorIndex) ? m_eOffColor : m_eOnColor);
            m_bBtnEnable = (0 != nColorIndex);
            vNotify("ButtonBackGround");
            vNotify("IsBtnEnable");
        }

        /// <summary>
        /// Called by the view on press and release. With Shift held a press is remembered in
        /// ButtonHeldID and its release is left to the program (sent when Shift is let go); the
        /// release of a switch pressed before Shift went down is sent as usual.
        /// </summary>
        /// <param name="bMouseDown">True on press, false on release.</param>
        public void vOnMouseButton(bool bMouseDown)
        {
            m_bMouseDown = bMouseDown;
            if (m_bShiftKeyPressed)
            {
                if (bMouseDown)
                {
                    m_nButtonHeldID = m_nTag;
                    vRaiseMouseButton();
                }
                else if (m_nButtonHeldID != m_nTag)
                {
                    vRaiseMouseButton();
                }
            }
            else
            {
                vRaiseMouseButton();
            }
        }

        /// <summary>
        /// Raises RaiseOnMouseButtonEvnt.
        /// </summary>
        private void vRaiseMouseButton()
        {
            EventHandler ehHandler = RaiseOnMouseButtonEvnt;
            if (null != ehHandler)
            {
                ehHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Maps a colour name to its shared brush, read from ControlColorProperty at call time.
        /// </summary>
        /// <param name="eColor">Colour name.</param>
        /// <returns>The shared brush.</returns>
        private static SolidColorBrush GetColorBrush(eButtonColor eColor)
        {
            switch (eColor)
            {
                case eButtonColor.Green:
                case eButtonColor.Color_Green:
                    return ControlColorProperty.m_scbColor_GREEN;
                case eButtonColor.Orange:
                case eButtonColor.ORANGE:
                case eButtonColor.Color_Orange:
                case eButtonColor.Color_DarkOrange:
                    return ControlColorProperty.m_scbColor_ORANGE;
                case eButtonColor.SteelBlue:
                case eButtonColor.LightSteelBlue:
                case eButtonColor.CYAN:
                    return ControlColorProperty.m_scbColor_BLUE;
                case eButtonColor.White:
                case eButtonColor.WHITE:
                case eButtonColor.Gray:
                    return ControlColorProperty.m_scbColor_WHITE;
                case eButtonColor.DarkRed:
                case eButtonColor.Color_Red:
                    return ControlColorProperty.m_scbColor_RED;
                case eButtonColor.Khaki:
                case eButtonColor.Color_Yellow:
                    return ControlColorProperty.m_scbColor_YELLOW;
                default:
                    // Grey, Black, BLACK, Color_OFF.
                    return ControlColorProperty.m_scbColor_OFF;
            }
        }

        /// <summary>
        /// Raises PropertyChanged for one property.
        /// </summary>
        /// <param name="strProperty">Property name.</param>
        private void vNotify(string strProperty)
        {
            PropertyChangedEventHandler pcHandler = PropertyChanged;
            if (null != pcHandler)
            {
                pcHandler(this, new PropertyChangedEventArgs(strProperty));
            }
        }
        #endregion
    }
}
