// Stand-in for the maker's control library VirtualUserControlLib: code of CVirtualFaderView (press and drag).

using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// A fader; its DataContext is a CVirtualFaderViewModel. Only the user's drags are reported;
    /// positions set by the engine are not sent back.
    /// </summary>
    public partial class CVirtualFaderView : UserControl
    {
        /// <summary>
        /// Builds the view.
        /// </summary>
        public CVirtualFaderView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fader cap pressed.
        /// </summary>
        private void OnThumbDragStarted(object sender, DragStartedEventArgs e)
        {
            CVirtualFaderViewModel cFader = DataContext as CVirtualFaderViewModel;
            if (null != cFader)
            {
                cFader.vOnSliderPress();
            }
        }

        /// <summary>
        /// Fader cap dragged: reports the slider's new value.
        /// </summary>
        private void OnThumbDragDelta(object sender, DragDeltaEventArgs e)
        {
            CVirtualFaderViewModel cFader = DataContext as CVirtualFaderViewModel;
            if (null != cFader)
            {
                cFader.vOnSliderDrag(sldFader.Value);
            }
        }
    }
}
