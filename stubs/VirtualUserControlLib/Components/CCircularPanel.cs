// Stand-in for the maker's control library VirtualUserControlLib: CCircularPanel, a panel that places its
// children evenly on an arc (the LED ring of an encoder).

using System;
using System.Windows;
using System.Windows.Controls;

namespace VirtualUserControlLib.Components
{
    /// <summary>
    /// Arranges its children evenly on an arc of 270 degrees around the panel's centre, from
    /// lower left (7:30) clockwise over the top to lower right (4:30), leaving the gap at the bottom.
    /// </summary>
    public class CCircularPanel : Panel
    {
        #region Constants
        /// <summary>Angle of the first child, in degrees clockwise from the top.</summary>
        private const double m_dSTART_ANGLE = -135.0;
        /// <summary>Angle covered from the first to the last child, in degrees.</summary>
        private const double m_dSWEEP_ANGLE = 270.0;
        #endregion

        #region Layout
        /// <summary>
        /// Measures every child at its own size and asks for the available size, or for a circle
        /// just large enough for the children when the size is unbounded.
        /// </summary>
        /// <param name="availableSize">Size offered by the parent.</param>
        /// <returns>Size wanted by the panel.</returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            double dMaxChild = 0.0;
            foreach (UIElement uiChild in InternalChildren)
            {
                uiChild.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                dMaxChild = Math.Max(dMaxChild, Math.Max(uiChild.DesiredSize.Width, uiChild.DesiredSize.Height));
            }

            // Unbounded: a circle whose circumference holds the children side by side.
            double dDiameter = dMaxChild * (InternalChildren.Count / Math.PI + 1.0);
            double dWidth = double.IsInfinity(availableSize.Width) ? dDiameter : availableSize.Width;
            double dHeight = double.IsInfinity(availableSize.Height) ? dDiameter : availableSize.Height;
            return new Size(dWidth, dHeight);
        }

        /// <summary>
        /// Places the children centred on the arc, spread evenly from the first to the last angle.
        /// </summary>
        /// <param name="finalSize">Size given to the panel.</param>
        /// <returns>The size used.</returns>
        protected override Size ArrangeOverride(Size finalSize)
        {
            int nCount = InternalChildren.Count;
            if (0 == nCount)
            {
                return finalSize;
            }

            double dMaxChild = 0.0;
            foreach (UIElement uiChild in InternalChildren)
            {
                dMaxChild = Math.Max(dMaxChild, Math.Max(uiChild.DesiredSize.Width, uiChild.DesiredSize.Height));
            }

            double dCentreX = finalSize.Width / 2.0;
            double dCentreY = finalSize.Height / 2.0;
            double dRadius = Math.Max(0.0, Math.Min(finalSize.Width, finalSize.Height) / 2.0 - dMaxChild / 2.0);
            double dStep = (nCount > 1) ? m_dSWEEP_ANGLE / (nCount - 1) : 0.0;

            for (int nIndex = 0; nIndex < nCount; ++nIndex)
            {
                UIElement uiChild = InternalChildren[nIndex];
                double dAngle = (m_dSTART_ANGLE + dStep * nIndex) * Math.PI / 180.0;
                double dX = dCentreX + dRadius * Math.Sin(dAngle);
                double dY = dCentreY - dRadius * Math.Cos(dAngle);
                Size sizeChild = uiChild.DesiredSize;
                uiChild.Arrange(new Rect(dX - sizeChild.Width / 2.0, dY - sizeChild.Height / 2.0,
                    sizeChild.Width, sizeChild.Height));
            }
            return finalSize;
        }
        #endregion
    }
}
