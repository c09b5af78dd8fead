// Stand-in for the maker's common console library: a viewer that zooms (Ctrl + mouse wheel) and pans (scroll bars) its content.
namespace VCommonConsoleLib.ViewModels
{
    using System;

    /// <summary>
    /// Holds the zoom factor of a pan-and-zoom viewer.
    /// </summary>
    public class CPanAndZoomViewModel
    {
        #region Fields

        /// <summary>Smallest zoom factor.</summary>
        private const double m_dMinZoom = 0.5;

        /// <summary>Largest zoom factor.</summary>
        private const double m_dMaxZoom = 3.0;

        /// <summary>Zoom change per wheel notch (120 delta units).</summary>
        private const double m_dZoomStep = 0.1;

        /// <summary>Current zoom factor.</summary>
        private double m_dZoom = 1.0;

        #endregion

        #region Properties

        /// <summary>
        /// The zoom factor, kept within 0.5..3.0.
        /// </summary>
        public double Zoom
        {
            get
            {
                return m_dZoom;
            }
            set
            {
                m_dZoom = Math.Max(m_dMinZoom, Math.Min(m_dMaxZoom, value));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Changes the zoom by one step per wheel notch (positive delta zooms in).
        /// </summary>
        public void vZoom(int nWheelDelta)
        {
            Zoom = m_dZoom + (nWheelDelta / 120.0) * m_dZoomStep;
        }

        #endregion
    } // CPanAndZoomViewModel
} // VCommonConsoleLib.ViewModels

namespace VCommonConsoleLib.Views
{
    #region Using

    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;

    using VCommonConsoleLib.ViewModels;
    #endregion

    /// <summary>
    /// Shows one child inside a scroll viewer; Ctrl + mouse wheel zooms the child, the scroll bars pan it.
    /// </summary>
    public class CPanAndZoomViewer : ContentControl
    {
        #region Fields

        /// <summary>Zoom state of this viewer.</summary>
        private readonly CPanAndZoomViewModel m_cViewModel = new CPanAndZoomViewModel();

        /// <summary>Scale applied to the content as its layout transform.</summary>
        private readonly ScaleTransform m_cScale = new ScaleTransform(1.0, 1.0);

        #endregion

        #region Constructor

        /// <summary>
        /// Gives the viewer a template that puts its content inside a scroll viewer.
        /// </summary>
        public CPanAndZoomViewer()
        {
            // The scroll bars follow the viewer's own settings: off at full size, so the content gets
            // the window's size, and on while zoomed in, to pan.
            FrameworkElementFactory cScrollFactory = new FrameworkElementFactory(typeof(ScrollViewer));
            cScrollFactory.SetBinding(ScrollViewer.HorizontalScrollBarVisibilityProperty,
                new Binding { RelativeSource = RelativeSource.TemplatedParent, Path = new PropertyPath(ScrollViewer.HorizontalScrollBarVisibilityProperty) });
            cScrollFactory.SetBinding(ScrollViewer.VerticalScrollBarVisibilityProperty,
                new Binding { RelativeSource = RelativeSource.TemplatedParent, Path = new PropertyPath(ScrollViewer.VerticalScrollBarVisibilityProperty) });
            cScrollFactory.SetValue(FocusableProperty, false);
            cScrollFactory.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            Template = new ControlTemplate(typeof(CPanAndZoomViewer)) { VisualTree = cScrollFactory };
            vSetScrollBars();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Moves the scale from the old content to the new one.
        /// </summary>
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            FrameworkElement cOld = oldContent as FrameworkElement;
            if (cOld != null && cOld.LayoutTransform == m_cScale)
            {
                cOld.LayoutTransform = Transform.Identity;
            }
            FrameworkElement cNew = newContent as FrameworkElement;
            if (cNew != null)
            {
                cNew.LayoutTransform = m_cScale;
            }
        }

        /// <summary>
        /// Zooms on Ctrl + wheel (before the scroll viewer scrolls); without Ctrl the wheel scrolls as usual.
        /// </summary>
        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                m_cViewModel.vZoom(e.Delta);
                m_cScale.ScaleX = m_cViewModel.Zoom;
                m_cScale.ScaleY = m_cViewModel.Zoom;
                vSetScrollBars();
                e.Handled = true;
                return;
            }
            base.OnPreviewMouseWheel(e);
        }

        #endregion

        /// <summary>
        /// Scroll bars only while the content is zoomed in.
        /// </summary>
        private void vSetScrollBars()
        {
            ScrollBarVisibility eVisibility = (m_cViewModel.Zoom > 1.0) ? ScrollBarVisibility.Auto : ScrollBarVisibility.Disabled;
            ScrollViewer.SetHorizontalScrollBarVisibility(this, eVisibility);
            ScrollViewer.SetVerticalScrollBarVisibility(this, eVisibility);
        }
    } // CPanAndZoomViewer
} // VCommonConsoleLib.Views
