// Stand-in for the maker's test-harness library: LED kinds and the captured desk state.
namespace TestHarnessLib.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Which LED of a control a check refers to.
    /// </summary>
    public enum ELedControlType
    {
        E_LED_SWITCH,
        E_LED_DISPLAY
    }

    /// <summary>
    /// A snapshot of the desk state, filled by the desk for the test harness (keyed by control id).
    /// </summary>
    public class stSnapShot
    {
        /// <summary>LED colour per control id.</summary>
        public readonly Dictionary<int, string> m_dictLEDStatus = new Dictionary<int, string>();

        /// <summary>Fader value per control id.</summary>
        public readonly Dictionary<int, int> m_dictFaderStatus = new Dictionary<int, int>();

        /// <summary>Fader glow colour per control id.</summary>
        public readonly Dictionary<int, string> m_dictFaderGlowStatus = new Dictionary<int, string>();

        /// <summary>Encoder ring segments per control id.</summary>
        public readonly Dictionary<int, int[]> m_dictEncoderStatus = new Dictionary<int, int[]>();
    } // stSnapShot
} // TestHarnessLib.Common
