/*
 * A WPF user control with no logic beyond loading its markup.
 */
using System.Windows.Controls;

namespace VirtualPerformer.Views
{
    public partial class CFaderMetersView : UserControl
    {
        public CFaderMetersView()
        {
            // Builds the XAML-defined elements; without it the control stays empty.
            InitializeComponent();
        }
    }
}
