using System.Windows;

namespace VirtualPerformer.Common
{
    /// <summary>
    /// Codes are explicit and skip numbers such as 2, 4 and 10 to 13, so casting those ints gives
    /// no named colour.
    /// </summary>
    public enum ELCDColor
    {
        // LCD colors for performer
        E_LCD_COLOR_CHANNEL_BLACK = 0,          // Normal Black
        E_LCD_COLOR_CHANNEL_RED = 1,            // LCD Red
        E_LCD_COLOR_CHANNEL_ORANGE = 3,         // LCD Orange
        E_LCD_COLOR_CHANNEL_YELLOW = 5,         // LCD Yellow
        E_LCD_COLOR_CHANNEL_GREEN = 6,          // LCD Green
        E_LCD_WHITE_CHANNEL_LCD_WHITE = 7,      // LCD White
        E_LCD_COLOR_CHANNEL_BLUE = 8,           // LCD Blue 
        E_LCD_COLOR_CHANNEL_PURPLE = 9,         // LCD Purple
        E_LCD_COLOR_CHANNEL_CYAN = 14,          // LCD Cyan 
        E_LCD_COLOR_CHANNEL_WHITE = 15,         // 7-segment White
    };
}
