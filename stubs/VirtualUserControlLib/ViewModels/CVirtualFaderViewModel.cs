// Stand-in for the maker's control library VirtualUserControlLib: CVirtualFaderViewModel, the model of a fader
// (position, background colour and glow, press and drag events).

using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using VirtualUserControlLib.Common;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// Model of a fader. The view reports presses and drags; the engine's answers set the position
    /// and the colour.
    /// </summary>
    public class CVirtualFaderViewModel : INotifyPropertyChanged
    {
        #region Events
        /// <summary>Raised when the fader cap is pressed.</summary>
        public event EventHandler RaiseSliderEvent;
        /// <summary>Raised when the fader cap is dragged; SliderValue holds the new value.</summary>
        public event EventHandler RaiseSliderDragEvent;
        /// <summary>Raised when a bound property changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Variables
        private readonly int m_nTag;
        private readonly Style m_stFader;
        private readonly BitmapImage m_imgFaderCap;
        private DrawingBrush m_dbBackground;
        private DropShadowEffect m_dseGlow;
        private double m_dSliderValue;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds a fader at position 0.
        /// </summary>
        /// <param name="nTag">Control id of the fader.</param>
        /// <param name="styleFader">Style of the slider.</param>
        /// <param name="dbBackground">Starting background.</param>
        /// <param name="dseGlow">Starting glow.</param>
        /// <param name="imgFaderCap">Image of the fader cap.</param>
        public CVirtualFaderViewModel(int nTag, Style styleFader, DrawingBrush dbBackground, DropShadowEffect dseGlow, BitmapImage imgFaderCap)
        {
            m_nTag = nTag;
            m_stFader = styleFader;
            m_dbBackground = dbBackground;
            m_dseGlow = dseGlow;
            m_imgFaderCap = imgFaderCap;
        }
        #endregion

        #region Properties
        /// <summary>Control id of the fader.</summary>
        public int FaderTag
        {
            get { return m_nTag; }
        }

        /// <summary>Fader position, 0..1024.</summary>
        public double SliderValue
        {
            get { return m_dSliderValue; }
            set
            {
                m_dSliderValue = value;
                vNotify("SliderValue");
            }
        }

        /// <summary>Background of the fader track (its colour).</summary>
        public DrawingBrush FaderBackGround
        {
            get { return m_dbBackground; }
        }

        /// <summary>Glow around the fader.</summary>
        public DropShadowEffect FaderGlow
        {
            get { return m_dseGlow; }
        }

        /// <summary>Style of the slider.</summary>
        public Style FaderStyle
        {
            get { return m_stFader; }
        }

        /// <summary>Image of the fader cap.</summary>
        public BitmapImage FaderCap
        {
            get { return m_imgFaderCap; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the fader colour from the engine's colour code (0 OFF, 1 RED, 3 ORANGE, 5 YELLOW,
        /// 6 GREEN, 7 and 15 WHITE, 8 BLUE, 9 PURPLE, 14 CYAN, others OFF).
        /// </summary>
        /// <param name="nColorIndex">Colour code.</param>
        public void vUpdateFaderElement(int nColorIndex)
        {
            switch (nColorIndex)
            {
                case 1:
                    vSetColor(ControlColorProperty.m_dbfad_RED, ControlColorProperty.m_dseGlo_RED);
                    break;
                case 3:
                    vSetColor(ControlColorProperty.m_dbfad_ORANGE, ControlColorProperty.m_dseGlo_ORANGE);
                    break;
                case 5:
                    vSetColor(ControlColorProperty.m_dbfad_YELLOW, ControlColorProperty.m_dseGlo_YELLOW);
                    break;
                case 6:
                    vSetColor(ControlColorProperty.m_dbfad_GREEN, ControlColorProperty.m_dseGlo_GREEN);
                    break;
                case 7:
                case 15:
                    vSetColor(ControlColorProperty.m_dbfad_WHITE, ControlColorProperty.m_dseGlo_WHITE);
                    break;
                case 8:
                    vSetColor(ControlColorProperty.m_dbfad_BLUE, ControlColorProperty.m_dseGlo_BLUE);
                    break;
                case 9:
                    vSetColor(ControlColorProperty.m_dbfad_PURPLE, ControlColorProperty.m_dseGlo_PURPLE);
                    break;
                case 14:
                    // There is no cyan glow; blue is the nearest.
                    vSetColor(ControlColorProperty.m_dbfad_CYAN, ControlColorProperty.m_dseGlo_BLUE);
                    break;
                default:
                    vSetColor(ControlColorProperty.m_dbfad_OFF, ControlColorProperty.m_dseGlo_OFF);
                    break;
            }
        }

        /// <summary>
        /// Called by the view when the fader cap is pressed.
        /// </summary>
        public void vOnSliderPress()
        {
            EventHandler ehHandler = RaiseSliderEvent;
            if (null != ehHandler)
            {
                ehHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called by the view while the fader cap is dragged.
        /// </summary>
        /// <param name="dValue">New slider value.</param>
        public void vOnSliderDrag(double dValue)
        {
            SliderValue = dValue;
            EventHandler ehHandler = RaiseSliderDragEvent;
            if (null != ehHandler)
            {
                ehHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets background and glow and notifies both.
        /// </summary>
        /// <param name="dbBackground">New background.</param>
        /// <param name="dseGlow">New glow.</param>
        private void vSetColor(DrawingBrush dbBackground, DropShadowEffect dseGlow)
        {
            m_dbBackground = dbBackground;
            m_dseGlow = dseGlow;
            vNotify("FaderBackGround");
            vNotify("FaderGlow");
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
