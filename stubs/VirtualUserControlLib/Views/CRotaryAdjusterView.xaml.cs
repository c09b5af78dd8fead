// Stand-in for the maker's control library VirtualUserControlLib: code of CRotaryAdjusterView (press, release,
// double click, drag and wheel turns).

using System.Windows.Controls;
using System.Windows.Input;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// A rotary adjuster; its DataContext is a CRotaryAdjusterViewModel. Dragging up or down turns
    /// one step per 10 pixels, the wheel one step per notch.
    /// </summary>
    public partial class CRotaryAdjusterView : UserControl
    {
        /// <summary>Pixels of drag per step.</summary>
        private const double m_dPIXELS_PER_STEP = 10.0;
        /// <summary>Vertical mouse position of the last step while dragging.</summary>
        private double m_dDragAnchorY;

        /// <summary>
        /// Builds the view.
        /// </summary>
        public CRotaryAdjusterView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The model in the DataContext, or null.
        /// </summary>
        private CRotaryAdjusterViewModel Adjuster
        {
            get { return DataContext as CRotaryAdjusterViewModel; }
        }

        /// <summary>
        /// Press (or double click): tells the model and starts a drag.
        /// </summary>
        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CRotaryAdjusterViewModel cAdjuster = Adjuster;
            if (null == cAdjuster)
            {
                return;
            }
            if (2 == e.ClickCount)
            {
                cAdjuster.vOnDoubleClick();
            }
            else
            {
                cAdjuster.vOnMouseButton(true);
                m_dDragAnchorY = e.GetPosition(this).Y;
                CaptureMouse();
            }
            e.Handled = true;
        }

        /// <summary>
        /// Drag: one step per 10 pixels, upwards positive.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            CRotaryAdjusterViewModel cAdjuster = Adjuster;
            if (IsMouseCaptured && (null != cAdjuster))
            {
                double dY = e.GetPosition(this).Y;
                int nSteps = (int)((m_dDragAnchorY - dY) / m_dPIXELS_PER_STEP);
                if (0 != nSteps)
                {
                    m_dDragAnchorY -= nSteps * m_dPIXELS_PER_STEP;
                    cAdjuster.vOnMove(nSteps);
                }
            }
        }

        /// <summary>
        /// Release: tells the model and ends the drag.
        /// </summary>
        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CRotaryAdjusterViewModel cAdjuster = Adjuster;
            if ((null != cAdjuster) && cAdjuster.IsMousedown)
            {
                cAdjuster.vOnMouseButton(false);
            }
            ReleaseMouseCapture();
        }

        /// <summary>
        /// Wheel: one step up or down.
        /// </summary>
        private void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            CRotaryAdjusterViewModel cAdjuster = Adjuster;
            if ((null != cAdjuster) && (0 != e.Delta))
            {
                cAdjuster.vOnMove((e.Delta > 0) ? 1 : -1);
                e.Handled = true;
            }
        }
    }
}
