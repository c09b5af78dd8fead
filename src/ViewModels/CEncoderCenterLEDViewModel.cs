using System.ComponentModel;
using System.Windows.Media;
using VirtualUserControlLib.Common;

namespace VirtualPerformer.ViewModels
{
    /// <summary>
    /// Centre LED of an encoder, shown by CEncoderCenterLEDView: lit orange while the engine reports
    /// the encoder at its centre, off otherwise.
    /// </summary>
    public class CEncoderCenterLEDViewModel : INotifyPropertyChanged
    {
        private SolidColorBrush m_scbCenterLED;

        public event PropertyChangedEventHandler PropertyChanged;

        public CEncoderCenterLEDViewModel()
        {
            m_scbCenterLED = ControlColorProperty.m_scColor_litOFF;
        }

        /// <summary>
        /// Brush of the LED.
        /// </summary>
        public SolidColorBrush CenterLEDColor
        {
            get { return m_scbCenterLED; }
        }

        /// <summary>
        /// Colour index 0 turns the LED off; any other value lights it.
        /// </summary>
        public void vUpdateCenterLED(int nColorIndex)
        {
            m_scbCenterLED = (0 == nColorIndex) ? ControlColorProperty.m_scColor_litOFF : ControlColorProperty.m_scColor_litORANGE;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs("CenterLEDColor"));
            }
        }
    }
}
