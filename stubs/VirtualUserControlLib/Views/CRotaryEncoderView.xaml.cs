// Stand-in for the maker's control library VirtualUserControlLib: code of CRotaryEncoderView (wheel and drag turns).

using System.Windows.Controls;
using System.Windows.Input;
using VirtualUserControlLib.ViewModels;

namespace VirtualUserControlLib.Views
{
    /// <summary>
    /// An encoder; its DataContext is a CRotaryEncoderViewModel. The wheel turns one step per
    /// notch; dragging up or down turns one step per 10 pixels.
    /// </summary>
    public partial class CRotaryEncoderView : UserControl
    {
        /// <summary>Pixels of drag per step.</summary>
        private const double m_dPIXELS_PER_STEP = 10.0;
        /// <summary>Vertical mouse position of the last step while dragging.</summary>
        private double m_dDragAnchorY;

        /// <summary>
        /// Builds the view.
        /// </summary>
        public CRotaryEncoderView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wheel: one step up or down.
        /// </summary>
        private void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            CRotaryEncoderViewModel cEncoder = DataContext as CRotaryEncoderViewModel;
            if ((null != cEncoder) && (0 != e.Delta))
            {
                cEncoder.vTurn((e.Delta > 0) ? 1 : -1);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Starts a drag.
        /// </summary>
        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_dDragAnchorY = e.GetPosition(this).Y;
            CaptureMouse();
            e.Handled = true;
        }

        /// <summary>
        /// Drag: one step per 10 pixels, upwards positive.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            CRotaryEncoderViewModel cEncoder = DataContext as CRotaryEncoderViewModel;
            if (IsMouseCaptured && (null != cEncoder))
            {
                double dY = e.GetPosition(this).Y;
                int nSteps = (int)((m_dDragAnchorY - dY) / m_dPIXELS_PER_STEP);
                if (0 != nSteps)
                {
                    m_dDragAnchorY -= nSteps * m_dPIXELS_PER_STEP;
                    cEncoder.vTurn(nSteps);
                }
            }
        }

        /// <summary>
        /// Ends a drag.
        /// </summary>
        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ReleaseMouseCapture();
        }
    }
}
