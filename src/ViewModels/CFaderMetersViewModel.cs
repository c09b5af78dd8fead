using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using VirtualPerformer.Common;
using VirtualUserControlLib.Common;

namespace VirtualPerformer.ViewModels
{
    /// <summary>
    /// The LCD of a fader strip, shown by CFaderMetersView: the channel name, its display colour, its
    /// meter colour and the meters picture (light while the LCD is lit, dark while it is black).
    /// </summary>
    public class CFaderMetersViewModel : INotifyPropertyChanged
    {
        private string m_strChannelName;
        private SolidColorBrush m_scbDisplayColor;
        private SolidColorBrush m_scbMeterColor;
        private BitmapImage m_imgMetersLight;
        private BitmapImage m_imgMetersDark;
        private BitmapImage m_imgMeters;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <param name="uriMetersLight">Light meters picture; null takes ControlColorProperty.m_uriLight</param>
        /// <param name="uriMetersDark">Dark meters picture; null takes ControlColorProperty.m_uriDark</param>
        public CFaderMetersViewModel(Uri uriMetersLight, Uri uriMetersDark)
        {
            m_imgMetersLight = imgLoad(uriMetersLight ?? ControlColorProperty.m_uriLight);
            m_imgMetersDark = imgLoad(uriMetersDark ?? ControlColorProperty.m_uriDark);
            m_imgMeters = m_imgMetersDark;
            m_scbDisplayColor = CLCDColorProperty.m_scbCol_LCD_OFF;
            m_scbMeterColor = CLCDColorProperty.m_scbCol_LCD_OFF;
            m_strChannelName = string.Empty;
        }

        /// <summary>
        /// Channel name shown on the LCD.
        /// </summary>
        public string ChannelName
        {
            get { return m_strChannelName; }
            set
            {
                m_strChannelName = value;
                OnPropertyChanged("ChannelName");
            }
        }

        public SolidColorBrush DisplayColor
        {
            get { return m_scbDisplayColor; }
        }

        public SolidColorBrush MeterColor
        {
            get { return m_scbMeterColor; }
        }

        public BitmapImage MetersImage
        {
            get { return m_imgMeters; }
        }

        /// <summary>
        /// Sets the display colour (bMeter false) or the meter colour (bMeter true) from an ELCDColor
        /// code. Codes with no colour show the LCD's off brush.
        /// </summary>
        public void vUpdateLCDColor(int nColorIndex, bool bMeter)
        {
            if (bMeter)
            {
                m_scbMeterColor = GetLCDBrush((ELCDColor)nColorIndex, true);
                OnPropertyChanged("MeterColor");
            }
            else
            {
                m_scbDisplayColor = GetLCDBrush((ELCDColor)nColorIndex, false);
                m_imgMeters = (ELCDColor.E_LCD_COLOR_CHANNEL_BLACK == (ELCDColor)nColorIndex) ? m_imgMetersDark : m_imgMetersLight;
                OnPropertyChanged("DisplayColor");
                OnPropertyChanged("MetersImage");
            }
        }

        /// <summary>
        /// Maps an ELCDColor code to the meter (STR) or display (Col) brush of CLCDColorProperty.
        /// </summary>
        private static SolidColorBrush GetLCDBrush(ELCDColor eColor, bool bMeter)
        {
            switch (eColor)
            {
                case ELCDColor.E_LCD_COLOR_CHANNEL_BLACK:
                    return bMeter ? CLCDColorProperty.m_scbSTR_LCD_BLACK : CLCDColorProperty.m_scbCol_LCD_BLACK;
                case ELCDColor.E_LCD_COLOR_CHANNEL_RED:
                    return bMeter ? CLCDColorProperty.m_scbSTR_LCD_RED : CLCDColorProperty.m_scbCol_LCD_RED;
                case ELCDColor.E_LCD_COLOR_CHANNEL_ORANGE:
                    return bMeter ? CLCDColorProperty.m_scbSTR_LCD_ORANGE : CLCDColorProperty.m_scbCol_LCD_ORANGE;
                case ELCDColor.E_LCD_COLOR_CHANNEL_YELLOW:
                    return bMeter ? CLCDColorProperty.m_scbSTR_LCD_YELLOW : CLCDColorProperty.m_scbCol_LCD_YELLOW;
                case ELCDColor.E_LCD_COLOR_CHANNEL_GREEN:
                    return bMeter ? CLCDColorProperty.m_scbSTR_LCD_GREEN : CLCDColorProperty.m_scbCol_LCD_GREEN;
                case ELCDColor.E_LCD_WHITE_CHANNEL_LCD_WHITE:
                case ELCDColor.E_LCD_COLOR_CHANNEL_WHITE:
                    return bMeter ? CLCDColorProperty.m_scbSTR_LCD_WHITE : CLCDColorProperty.m_scbCol_LCD_WHITE;
                case ELCDColor.E_LCD_COLOR_CHANNEL_BLUE:
                    return bMeter ? CLCDColorProperty.m_scbSTR_LCD_BLUE : CLCDColorProperty.m_scbCol_LCD_BLUE;
                case ELCDColor.E_LCD_COLOR_CHANNEL_PURPLE:
                    return bMeter ? CLCDColorProperty.m_scbSTR_LCD_MAGENTA : CLCDColorProperty.m_scbCol_LCD_MAGENTA;
                case ELCDColor.E_LCD_COLOR_CHANNEL_CYAN:
                    return bMeter ? CLCDColorProperty.m_scbSTR_LCD_CYAN : CLCDColorProperty.m_scbCol_LCD_CYAN;
                default:
                    return CLCDColorProperty.m_scbCol_LCD_OFF;
            }
        }

        /// <summary>
        /// Loads a picture from a pack URI of this assembly.
        /// </summary>
        private static BitmapImage imgLoad(Uri uriImage)
        {
            BitmapImage imgLoaded = new BitmapImage();
            imgLoaded.BeginInit();
            imgLoaded.UriSource = uriImage;
            imgLoaded.EndInit();
            return imgLoaded;
        }

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
