using System.Windows;
using System.Windows.Controls;

namespace VirtualPerformer.Views {
	/// <summary>
	/// Interaction logic for CConsoleChooserView.xaml
	/// </summary>
	public partial class CConsoleChooserView : UserControl {

		#region CTORS

		public CConsoleChooserView() {
			// Loads the XAML layout; the named Image fields stay null until this runs.
			InitializeComponent();
		}

		#endregion

	}

}
