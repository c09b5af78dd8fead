using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using VirtualUserControlLib.Common;
using VirtualUserControlLib.ViewModels;

namespace VirtualPerformer.ViewModels
{
    /// <summary>
    /// One fader strip of the layer: encoder with centre LED, LCD, ON, SEL and SOLO switches and the
    /// fader. The tags given here are the engine's control ids of the strip's controls.
    /// </summary>
    public class CFaderStripViewModel : INotifyPropertyChanged
    {
        #region Member Data

        private Visibility m_eGEQLabelVisibility;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Member Data

        /// <summary>
        /// Builds the strip.
        /// </summary>
        /// <param name="strStripName">Name of the strip, e.g. "FaderStrip1"</param>
        /// <param name="nFaderTag">Fader control id</param>
        /// <param name="nONTag">ON switch control id</param>
        /// <param name="nSELTag">SEL switch control id</param>
        /// <param name="nSOLOTag">SOLO switch control id</param>
        /// <param name="nEncoderTag">Encoder control id</param>
        /// <param name="nChannelNumber">Number shown on the strip</param>
        /// <param name="styleFader">Fader style</param>
        /// <param name="dbFaderBackground">Fader background (glow colour)</param>
        /// <param name="dseFaderGlow">Fader glow effect</param>
        /// <param name="scbStripBackground">Background of the strip</param>
        /// <param name="uriMetersLight">Light meters picture of the LCD; null takes the shared one</param>
        /// <param name="uriMetersDark">Dark meters picture of the LCD; null takes the shared one</param>
        /// <param name="imgFaderCap">Fader cap picture</param>
        /// <param name="strGEQLabel">Label shown when the strip carries a GEQ band; null gives "GEQ"</param>
        public CFaderStripViewModel(string strStripName, int nFaderTag, int nONTag, int nSELTag, int nSOLOTag,
            int nEncoderTag, int nChannelNumber, Style styleFader, DrawingBrush dbFaderBackground,
            DropShadowEffect dseFaderGlow, SolidColorBrush scbStripBackground, Uri uriMetersLight, Uri uriMetersDark,
            BitmapImage imgFaderCap, string strGEQLabel)
        {
            StripName = strStripName;
            ChannelNumber = nChannelNumber;
            StripBackground = scbStripBackground;
            GEQLabel = strGEQLabel ?? "GEQ";
            m_eGEQLabelVisibility = Visibility.Hidden;

            // The encoder uses the fat channel's colours.
            ChannelFaderRotary = new CRotaryEncoderViewModel(nEncoderTag, Color.FromRgb(115, 111, 110), Color.FromRgb(229, 228, 226));
            FaderEncoderLED = new CEncoderCenterLEDViewModel();
            ChannelLCD = new CFaderMetersViewModel(uriMetersLight, uriMetersDark);
            ChannelFaderON = new CButtonViewModel(eButtonColor.Color_Green, eButtonColor.Color_OFF, "ON", nONTag);
            ChannelFaderSEL = new CButtonViewModel(eButtonColor.Color_Red, eButtonColor.Color_OFF, "SEL", nSELTag);
            ChannelFaderSOLO = new CButtonViewModel(eButtonColor.Color_Yellow, eButtonColor.Color_OFF, "SOLO", nSOLOTag);
            ChannelFader = new CVirtualFaderViewModel(nFaderTag, styleFader, dbFaderBackground, dseFaderGlow, imgFaderCap);
        }

        #region Properties

        public string StripName { get; private set; }
        public int ChannelNumber { get; private set; }
        public SolidColorBrush StripBackground { get; private set; }
        public string GEQLabel { get; private set; }
        public CRotaryEncoderViewModel ChannelFaderRotary { get; private set; }
        public CEncoderCenterLEDViewModel FaderEncoderLED { get; private set; }
        public CFaderMetersViewModel ChannelLCD { get; private set; }
        public CButtonViewModel ChannelFaderON { get; private set; }
        public CButtonViewModel ChannelFaderSEL { get; private set; }
        public CButtonViewModel ChannelFaderSOLO { get; private set; }
        public CVirtualFaderViewModel ChannelFader { get; private set; }

        /// <summary>
        /// Hidden until vEnableFaderGEQLabel shows the GEQ label.
        /// </summary>
        public Visibility GEQLabelVisibility
        {
            get { return m_eGEQLabelVisibility; }
        }

        #endregion Properties

        /// <summary>
        /// Shows the GEQ label of the strip.
        /// </summary>
        public void vEnableFaderGEQLabel()
        {
            m_eGEQLabelVisibility = Visibility.Visible;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs("GEQLabelVisibility"));
            }
        }
    }
}
