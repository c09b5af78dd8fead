// Stand-in for the maker's control library VirtualUserControlLib: code of CTouchScreenView (keys, typed text,
// mouse wheel, hide instead of close).

using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// The touch-screen window; its DataContext is a CTouchScreenViewModel.
    /// </summary>
    public partial class CTouchScreenView : Window
    {
        /// <summary>
        /// Set once the owner window is closing: the window then really closes.
        /// </summary>
        private bool m_bOwnerClosing;

        /// <summary>
        /// Builds the window.
        /// </summary>
        public CTouchScreenView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The model in the DataContext, or null.
        /// </summary>
        private CTouchScreenViewModel TouchScreenModel
        {
            get { return DataContext as CTouchScreenViewModel; }
        }

        /// <summary>
        /// Sets the adjuster colours: knob face and disabled face.
        /// </summary>
        /// <param name="colorMainControl">Knob face colour.</param>
        /// <param name="colorDimmedControl">Colour of a disabled knob.</param>
        internal void vSetAdjusterColors(Color colorMainControl, Color colorDimmedControl)
        {
            Resources["brushMainControl"] = new SolidColorBrush(colorMainControl);
            Resources["brushDimmedControl"] = new SolidColorBrush(colorDimmedControl);
        }

        /// <summary>
        /// Enter, Up and Down go to the model.
        /// </summary>
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            CTouchScreenViewModel cModel = TouchScreenModel;
            if (null != cModel)
            {
                cModel.vOnKeyDown(e);
            }
        }

        /// <summary>
        /// Typed text goes to the model.
        /// </summary>
        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            CTouchScreenViewModel cModel = TouchScreenModel;
            if (null != cModel)
            {
                cModel.vOnTextInput(e);
            }
        }

        /// <summary>
        /// The wheel navigates the touch screen, except over the LEX adjusters, which turn themselves.
        /// </summary>
        private void OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            CTouchScreenViewModel cModel = TouchScreenModel;
            if ((null != cModel) && !spLexAdjusters.IsMouseOver)
            {
                cModel.vOnMouseWheel(e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Watches the owner, known once the window is shown, for its closing.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            if (null != Owner)
            {
                Owner.Closing += (sender, args) => m_bOwnerClosing = !args.Cancel;
            }
        }

        /// <summary>
        /// Closing by the user only hides the window, so a surface button can show it again; when
        /// the owner or the application closes, the window closes.
        /// </summary>
        private void OnClosing(object sender, CancelEventArgs e)
        {
            if (!m_bOwnerClosing && !Dispatcher.HasShutdownStarted && (null != Owner))
            {
                e.Cancel = true;
                Visibility = Visibility.Hidden;
            }
        }
    }
}
