// Stand-in for the maker's control library VirtualUserControlLib: code of CReportCrashView (close button).

using System.Windows;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// The crash report window; its DataContext is a CReportCrashViewModel.
    /// </summary>
    public partial class CReportCrashView : Window
    {
        /// <summary>
        /// Builds the window.
        /// </summary>
        public CReportCrashView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Close button.
        /// </summary>
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
