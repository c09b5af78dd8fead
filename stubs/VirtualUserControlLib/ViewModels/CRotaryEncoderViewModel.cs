// Stand-in for the maker's control library VirtualUserControlLib: CRotaryEncoderViewModel, the model of an
// encoder with its 15-LED ring.

using System;
using System.Windows.Media;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// Model of an encoder: the view reports turns, the engine's answer lights the ring.
    /// </summary>
    public class CRotaryEncoderViewModel
    {
        #region Constants
        /// <summary>Number of LEDs in the ring.</summary>
        private const int m_nLED_COUNT = 15;
        #endregion

        #region Events
        /// <summary>Raised when the encoder is turned; RotaryDelta holds the steps.</summary>
        public event EventHandler RaiseRotaryEncoderEvent;
        #endregion

        #region Variables
        private readonly int m_nTag;
        private readonly SolidColorBrush m_scbLitFill;
        private readonly SolidColorBrush m_scbDefaultFill;
        private readonly CRotaryLEDViewModel[] m_cRotaryLED;
        private int m_nRotaryDelta;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds an encoder with all LEDs unlit.
        /// </summary>
        /// <param name="nTag">Control id of the encoder.</param>
        /// <param name="colorFill">Colour of a lit LED.</param>
        /// <param name="colorBackground">Colour of an unlit LED.</param>
        public CRotaryEncoderViewModel(int nTag, Color colorFill, Color colorBackground)
        {
            m_nTag = nTag;
            m_scbLitFill = new SolidColorBrush(colorFill);
            m_scbLitFill.Freeze();
            m_scbDefaultFill = new SolidColorBrush(colorBackground);
            m_scbDefaultFill.Freeze();

            m_cRotaryLED = new CRotaryLEDViewModel[m_nLED_COUNT];
            for (int nIndex = 0; nIndex < m_nLED_COUNT; ++nIndex)
            {
                m_cRotaryLED[nIndex] = new CRotaryLEDViewModel();
                m_cRotaryLED[nIndex].LEDFillColor = m_scbDefaultFill;
            }
        }
        #endregion

        #region Properties
        /// <summary>Control id of the encoder.</summary>
        public int EncoderTag
        {
            get { return m_nTag; }
        }

        /// <summary>Steps of the last turn (positive clockwise).</summary>
        public int RotaryDelta
        {
            get { return m_nRotaryDelta; }
        }

        /// <summary>The one brush of an unlit LED.</summary>
        public SolidColorBrush DefaultLEDFill
        {
            get { return m_scbDefaultFill; }
        }

        /// <summary>The 15 LEDs of the ring.</summary>
        public CRotaryLEDViewModel[] RotaryLED
        {
            get { return m_cRotaryLED; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Lights the ring from the engine's 15-bit mask: LED i is lit when bit i is set.
        /// </summary>
        /// <param name="nData">LED mask.</param>
        public void vSetEncoderData(int nData)
        {
            for (int nIndex = 0; nIndex < m_nLED_COUNT; ++nIndex)
            {
                m_cRotaryLED[nIndex].LEDFillColor = (0 != (nData & (1 << nIndex))) ? m_scbLitFill : m_scbDefaultFill;
            }
        }

        /// <summary>
        /// Called by the view when the encoder is turned.
        /// </summary>
        /// <param name="nDelta">Steps turned (positive clockwise).</param>
        public void vTurn(int nDelta)
        {
            m_nRotaryDelta = nDelta;
            EventHandler ehHandler = RaiseRotaryEncoderEvent;
            if (null != ehHandler)
            {
                ehHandler(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
