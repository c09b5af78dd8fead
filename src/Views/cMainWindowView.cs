namespace VirtualPerformer.Views
{
    using Microsoft.Windows.Controls.Ribbon;

    using VCommonConsoleLib.ViewModels;

    using VirtualUserControlLib.Components;

    using VirtualPerformer.Common;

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
    } // CMainWindowView.xaml
}
