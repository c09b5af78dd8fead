// Stand-in for the WPF ribbon library: a plain ribbon window base and a horizontal ribbon strip.
namespace Microsoft.Windows.Controls.Ribbon
{
    #region Using

    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    #endregion

    /// <summary>
    /// Base class of a window that carries a ribbon; behaves as a plain window.
    /// </summary>
    public class RibbonWindow : Window
    {
    } // RibbonWindow

    /// <summary>
    /// A strip that lays out its items (buttons, panels, group boxes) left to right on a light background.
    /// </summary>
    public class Ribbon : ItemsControl
    {
        #region Fields

        /// <summary>Items panel shared by all ribbons: a horizontal stack panel.</summary>
        private static readonly ItemsPanelTemplate m_cHorizontalPanel =
            new ItemsPanelTemplate(CreateHorizontalPanelFactory());

        #endregion

        #region Constructor

        /// <summary>
        /// Sets the horizontal layout and the light background.
        /// </summary>
        public Ribbon()
        {
            ItemsPanel = m_cHorizontalPanel;
            Background = new SolidColorBrush(Color.FromRgb(0xF3, 0xF3, 0xF3));
            Padding = new Thickness(2);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the factory of a horizontal stack panel.
        /// </summary>
        private static FrameworkElementFactory CreateHorizontalPanelFactory()
        {
            FrameworkElementFactory cFactory = new FrameworkElementFactory(typeof(StackPanel));
            cFactory.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            return cFactory;
        }

        #endregion
    } // Ribbon
} // Microsoft.Windows.Controls.Ribbon
