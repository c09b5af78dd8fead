/*
 * Code-behind for a Button-derived view whose constructor only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;


namespace VirtualPerformer.Views
{
    /// <summary>
    /// Interaction logic for CEncoderCenterLEDView.xaml
    /// </summary>
    public partial class CEncoderCenterLEDView : Button
    {
        public CEncoderCenterLEDView()
        {
            InitializeComponent();

        }
    }
}
