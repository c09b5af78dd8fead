// Stand-in for the maker's control library VirtualUserControlLib: CRotaryAdjusterViewModel, the model of the
// touch-screen knob and the LEX adjusters.

using System;
using System.ComponentModel;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// Model of a rotary adjuster. The view reports press, release, double click and turns; they
    /// are passed on only while the adjuster is enabled.
    /// </summary>
    public class CRotaryAdjusterViewModel : INotifyPropertyChanged
    {
        #region Events
        /// <summary>Raised on a double click.</summary>
        public event EventHandler RaiseRotaryAdjusterDoubleClickEvent;
        /// <summary>Raised on press and release; IsMousedown tells which.</summary>
        public event EventHandler RaiseRotaryMouseDownUPEvent;
        /// <summary>Raised on a turn; Delta, AdjusterKnobDelta and SendCount describe it.</summary>
        public event EventHandler RaiseRotaryMouseMoveEvent;
        /// <summary>Raised when a bound property changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Variables
        private readonly int m_nTag;
        private readonly bool m_bTouchScreenAdjuster;
        private bool m_bMouseDown;
        private bool m_bAdjusterEnable;
        private int m_nSendCount;
        private int m_nDelta;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds a disabled adjuster.
        /// </summary>
        /// <param name="nTag">Control id of the adjuster.</param>
        /// <param name="bTouchScreenAdjuster">True for the touch-screen knob.</param>
        public CRotaryAdjusterViewModel(int nTag, bool bTouchScreenAdjuster)
        {
            m_nTag = nTag;
            m_bTouchScreenAdjuster = bTouchScreenAdjuster;
        }
        #endregion

        #region Properties
        /// <summary>True for the touch-screen knob, false for a LEX adjuster.</summary>
        public bool IsTouchScreenAdjuster
        {
            get { return m_bTouchScreenAdjuster; }
        }

        /// <summary>True while the adjuster is pressed.</summary>
        public bool IsMousedown
        {
            get { return m_bMouseDown; }
        }

        /// <summary>Control id of the adjuster.</summary>
        public int RotaryAdjusterTag
        {
            get { return m_nTag; }
        }

        /// <summary>How many single steps the last turn holds.</summary>
        public int SendCount
        {
            get { return m_nSendCount; }
        }

        /// <summary>Direction of the last turn (+1 or -1), as read for the touch-screen knob.</summary>
        public int AdjusterKnobDelta
        {
            get { return m_nDelta; }
        }

        /// <summary>Direction of the last turn (+1 or -1), as read for a LEX adjuster.</summary>
        public int Delta
        {
            get { return m_nDelta; }
        }

        /// <summary>False disables input; the view greys the adjuster.</summary>
        public bool IsAdjusterEnable
        {
            get { return m_bAdjusterEnable; }
            set
            {
                m_bAdjusterEnable = value;
                PropertyChangedEventHandler pcHandler = PropertyChanged;
                if (null != pcHandler)
                {
                    pcHandler(this, new PropertyChangedEventArgs("IsAdjusterEnable"));
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Called by the view on press and release.
        /// </summary>
        /// <param name="bDown">True on press.</param>
        public void vOnMouseButton(bool bDown)
        {
            if (m_bAdjusterEnable)
            {
                m_bMouseDown = bDown;
                vRaise(RaiseRotaryMouseDownUPEvent);
            }
        }

        /// <summary>
        /// Called by the view on a double click.
        /// </summary>
        public void vOnDoubleClick()
        {
            if (m_bAdjusterEnable)
            {
                vRaise(RaiseRotaryAdjusterDoubleClickEvent);
            }
        }

        /// <summary>
        /// Called by the view on a turn of nSteps steps (positive clockwise).
        /// </summary>
        /// <param name="nSteps">Steps turned.</param>
        public void vOnMove(int nSteps)
        {
            if (m_bAdjusterEnable && (0 != nSteps))
            {
                m_nDelta = (nSteps > 0) ? 1 : -1;
                m_nSendCount = Math.Abs(nSteps);
                vRaise(RaiseRotaryMouseMoveEvent);
            }
        }

        /// <summary>
        /// Raises one of the events with this adjuster as sender.
        /// </summary>
        /// <param name="ehHandler">Event to raise.</param>
        private void vRaise(EventHandler ehHandler)
        {
            if (null != ehHandler)
            {
                ehHandler(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
