using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VCommonConsoleLib.Common;
using VirtualPerformer.ViewModels;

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

		/// <summary>
		/// Each image chooses its desk: Performer 1, 2 or 3, from left to right.
		/// </summary>
		private void vOnConsoleImageClick(object sender, MouseButtonEventArgs e) {
			EConsoleVariant eConsoleVariant = EConsoleVariant.E_CONSOLE_VARIANT_SI_PERFORMER_3;
			if (sender == imageSiCompact16) {
				eConsoleVariant = EConsoleVariant.E_CONSOLE_VARIANT_SI_PERFORMER_1;
			}
			else if (sender == imageSiCompact24) {
				eConsoleVariant = EConsoleVariant.E_CONSOLE_VARIANT_SI_PERFORMER_2;
			}
			((CConsoleChooserViewModel)DataContext).vOnConsoleBtnClick(eConsoleVariant);
		}

	}

}
