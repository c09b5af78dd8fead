/*
 * Code-behind of the desk view: on load it hands itself to its CMainFormPerfViewModel and takes
 * keyboard focus, and it passes key presses and releases to that view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VirtualPerformer.ViewModels;

namespace VirtualPerformer.Views
{
    /// <summary>
    /// The desk view. Its loading and key events go to CMainFormPerfViewModel.
    /// </summary>
    public partial class CMainFormPerfView : UserControl
    {
        public CMainFormPerfView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataContext must already hold a CMainFormPerfViewModel; anything else makes the cast
        /// throw.
        /// </summary>
        private void vOnViewLoaded(object sender, RoutedEventArgs e)
        {
            ((CMainFormPerfViewModel)DataContext).vOnLoaded(this);
            // Focus lets the view's key handlers receive keystrokes without a click first.
            Focus();
        }

        private void vOnViewKeyDown(object sender, KeyEventArgs e)
        {
            ((CMainFormPerfViewModel)DataContext).vOnKeyDown(sender);
        }

        private void vOnViewKeyUp(object sender, KeyEventArgs e)
        {
            ((CMainFormPerfViewModel)DataContext).vOnKeyUp(sender, e);
        }
    }
}
