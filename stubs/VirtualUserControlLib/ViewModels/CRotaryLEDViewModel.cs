// Stand-in for the maker's control library VirtualUserControlLib: CRotaryLEDViewModel, one LED of an encoder ring.

using System.ComponentModel;
using System.Windows.Media;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// One LED of an encoder's ring.
    /// </summary>
    public class CRotaryLEDViewModel : INotifyPropertyChanged
    {
        /// <summary>Raised when the fill changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private SolidColorBrush m_scbFill;

        /// <summary>Fill of the LED.</summary>
        public SolidColorBrush LEDFillColor
        {
            get { return m_scbFill; }
            set
            {
                if (m_scbFill != value)
                {
                    m_scbFill = value;
                    PropertyChangedEventHandler pcHandler = PropertyChanged;
                    if (null != pcHandler)
                    {
                        pcHandler(this, new PropertyChangedEventArgs("LEDFillColor"));
                    }
                }
            }
        }
    }
}
