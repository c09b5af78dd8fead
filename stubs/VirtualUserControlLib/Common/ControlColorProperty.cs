// Stand-in for the maker's control library VirtualUserControlLib: ControlColorProperty, the shared brushes,
// glows, fader style and images that the program fills in at start.

using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace VirtualUserControlLib.Common
{
    /// <summary>
    /// Shared colour resources of the desk controls. The program assigns every field before any
    /// view model is built; the controls read them when they change colour.
    /// </summary>
    public static class ControlColorProperty
    {
        #region Fader glows
        /// <summary>Green fader glow.</summary>
        public static DropShadowEffect m_dseGlo_GREEN;
        /// <summary>Blue fader glow.</summary>
        public static DropShadowEffect m_dseGlo_BLUE;
        /// <summary>Fader glow when off.</summary>
        public static DropShadowEffect m_dseGlo_OFF;
        /// <summary>Orange fader glow.</summary>
        public static DropShadowEffect m_dseGlo_ORANGE;
        /// <summary>Purple fader glow.</summary>
        public static DropShadowEffect m_dseGlo_PURPLE;
        /// <summary>Red fader glow.</summary>
        public static DropShadowEffect m_dseGlo_RED;
        /// <summary>White fader glow.</summary>
        public static DropShadowEffect m_dseGlo_WHITE;
        /// <summary>Yellow fader glow.</summary>
        public static DropShadowEffect m_dseGlo_YELLOW;
        #endregion

        #region Switch brushes
        /// <summary>Blue switch brush.</summary>
        public static SolidColorBrush m_scbColor_BLUE;
        /// <summary>Green switch brush.</summary>
        public static SolidColorBrush m_scbColor_GREEN;
        /// <summary>Switch brush when off.</summary>
        public static SolidColorBrush m_scbColor_OFF;
        /// <summary>Orange switch brush.</summary>
        public static SolidColorBrush m_scbColor_ORANGE;
        /// <summary>Purple switch brush.</summary>
        public static SolidColorBrush m_scbColor_PURPLE;
        /// <summary>Red switch brush.</summary>
        public static SolidColorBrush m_scbColor_RED;
        /// <summary>White switch brush.</summary>
        public static SolidColorBrush m_scbColor_WHITE;
        /// <summary>Yellow switch brush.</summary>
        public static SolidColorBrush m_scbColor_YELLOW;
        /// <summary>Indicator brush when unlit.</summary>
        public static SolidColorBrush m_scColor_litOFF;
        /// <summary>Indicator brush when lit orange.</summary>
        public static SolidColorBrush m_scColor_litORANGE;
        #endregion

        #region Fader backgrounds
        /// <summary>Fader background when off.</summary>
        public static DrawingBrush m_dbfad_OFF;
        /// <summary>Blue fader background.</summary>
        public static DrawingBrush m_dbfad_BLUE;
        /// <summary>Red fader background.</summary>
        public static DrawingBrush m_dbfad_RED;
        /// <summary>Green fader background.</summary>
        public static DrawingBrush m_dbfad_GREEN;
        /// <summary>Yellow fader background.</summary>
        public static DrawingBrush m_dbfad_YELLOW;
        /// <summary>Orange fader background.</summary>
        public static DrawingBrush m_dbfad_ORANGE;
        /// <summary>Purple fader background.</summary>
        public static DrawingBrush m_dbfad_PURPLE;
        /// <summary>Cyan fader background.</summary>
        public static DrawingBrush m_dbfad_CYAN;
        /// <summary>White fader background.</summary>
        public static DrawingBrush m_dbfad_WHITE;
        #endregion

        #region Style and images
        /// <summary>Style of the fader slider.</summary>
        public static Style m_stfad_style;
        /// <summary>Picture of the fader meters, lit.</summary>
        public static Uri m_uriLight;
        /// <summary>Picture of the fader meters, dark.</summary>
        public static Uri m_uriDark;
        /// <summary>Image of the fader cap.</summary>
        public static BitmapImage m_imgFaderCap;
        #endregion
    }
}
