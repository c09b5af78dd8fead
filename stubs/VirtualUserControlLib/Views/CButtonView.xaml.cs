// Stand-in for the maker's control library VirtualUserControlLib: code of CButtonView (press and release).

using System.Windows.Controls;
using System.Windows.Input;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// A desk switch; its DataContext is a CButtonViewModel.
    /// </summary>
    public partial class CButtonView : UserControl
    {
        /// <summary>
        /// Builds the view.
        /// </summary>
        public CButtonView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Press: tells the model and keeps the mouse until release.
        /// </summary>
        private void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CButtonViewModel cButton = DataContext as CButtonViewModel;
            if (null != cButton)
            {
                cButton.vOnMouseButton(true);
                CaptureMouse();
            }
        }

        /// <summary>
        /// Release: tells the model and lets the mouse go.
        /// </summary>
        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CButtonViewModel cButton = DataContext as CButtonViewModel;
            if ((null != cButton) && cButton.IsMouseDown)
            {
                cButton.vOnMouseButton(false);
            }
            ReleaseMouseCapture();
        }
    }
}
