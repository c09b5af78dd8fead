/*
 * Declares shared constants for the performer code: an enum naming event-sending components, an
 * enum of console type codes with fixed numeric values, and a static holder of WPF SolidColorBrush
 * fields.
 */
using System.Windows.Media;

namespace VirtualPerformer.Common
{
    /// <summary>
    /// To help designate out which component is sending a event or enqueueing to the event broker
    /// </summary>
    public enum EComponent
    {
        /// <summary>
        /// None is 0, so the implicit values are PerformerDLL = 1 and VirtualSi = 2; inserting a
        /// member ahead of them renumbers both.
        /// </summary>
        None = 0,
        PerformerDLL,
        VirtualSi
    }
    public enum EConsoleType
    {
        E_CCONSOLE_TYPE_INVALID = 0,
        /// <summary>
        /// 80 is decimal for 0x50, so the three performer codes run consecutively: 0x50, 0x51,
        /// 0x52.
        /// </summary>
        E_CONSOLE_TYPE_SI_PERFORMER_1 = 80,
        E_CONSOLE_TYPE_SI_PERFORMER_2 = 0x51,
        E_CONSOLE_TYPE_SI_PERFORMER_3 = 0x52,
        /// <summary>
        /// 255 is 0xFF, the largest byte value.
        /// </summary>
        E_CONSOLE_TYPE_ALL = 255
    };

    /// <summary>
    /// Two parallel brush sets share color names, and only the Col set adds an OFF entry. No field
    /// has an initializer, so each is null until some code assigns it.
    /// </summary>
    public static class CLCDColorProperty
    {
        public static SolidColorBrush m_scbSTR_LCD_BLACK;
        public static SolidColorBrush m_scbSTR_LCD_RED;
        public static SolidColorBrush m_scbSTR_LCD_ORANGE;
        public static SolidColorBrush m_scbSTR_LCD_YELLOW;
        public static SolidColorBrush m_scbSTR_LCD_GREEN;
        public static SolidColorBrush m_scbSTR_LCD_WHITE;
        public static SolidColorBrush m_scbSTR_LCD_BLUE;
        public static SolidColorBrush m_scbSTR_LCD_MAGENTA;
        public static SolidColorBrush m_scbSTR_LCD_CYAN;
        public static SolidColorBrush m_scbCol_LCD_BLACK;
        public static SolidColorBrush m_scbCol_LCD_RED;
        public static SolidColorBrush m_scbCol_LCD_ORANGE;
        public static SolidColorBrush m_scbCol_LCD_YELLOW;
        public static SolidColorBrush m_scbCol_LCD_GREEN;
        public static SolidColorBrush m_scbCol_LCD_WHITE;
        public static SolidColorBrush m_scbCol_LCD_BLUE;
        public static SolidColorBrush m_scbCol_LCD_MAGENTA;
        public static SolidColorBrush m_scbCol_LCD_CYAN;
        public static SolidColorBrush m_scbCol_LCD_OFF;
    }
    
}
