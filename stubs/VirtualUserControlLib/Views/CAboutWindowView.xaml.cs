// Stand-in for the maker's control library VirtualUserControlLib: code of CAboutWindowView (OK button).

using System.Windows;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// The About window; its DataContext is a CAboutWindowViewModel.
    /// </summary>
    public partial class CAboutWindowView : Window
    {
        /// <summary>
        /// Builds the window.
        /// </summary>
        public CAboutWindowView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK button.
        /// </summary>
        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
