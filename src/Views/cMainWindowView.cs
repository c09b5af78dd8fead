namespace VirtualPerformer.Views
{
    using System.Windows;

    using Microsoft.Windows.Controls.Ribbon;

    using VCommonConsoleLib.ViewModels;

    using VirtualUserControlLib.Components;

    using VirtualPerformer.Common;
    using VirtualPerformer.ViewModels;

    /// <summary>
    /// Interaction logic for CMainWindowView.xaml.
    /// </summary>
    public partial class CMainWindowView : RibbonWindow
    {
        #region Construction Destruction

        /// <summary>
        /// Constructor for CMainWindowView.
        /// </summary>
        public CMainWindowView()
        {
            // Must run first. It loads the XAML and assigns named elements such as Ribbon and
            // panAndZoomVirtual.
            this.InitializeComponent();
        }
        #endregion // Construction Destruction

        /// <summary>
        /// A ribbon button runs the main window view model's action named by its Tag.
        /// </summary>
        private void vOnRibbonClick(object sender, RoutedEventArgs e)
        {
            ((CMainWindowViewModel)DataContext).vOnRibbonButton((string)((FrameworkElement)sender).Tag);
        }
    } // CMainWindowView.xaml
}
