// Stand-in for the maker's control library VirtualUserControlLib: the eButtonColor enumeration of switch colours.

namespace VirtualUserControlLib.Common
{
    /// <summary>
    /// Colour names a switch can be given for its on and off state.
    /// </summary>
    public enum eButtonColor
    {
        Green,
        Grey,
        Gray,
        Orange,
        SteelBlue,
        LightSteelBlue,
        White,
        DarkRed,
        Black,
        Khaki,
        Color_Green,
        Color_Red,
        Color_OFF,
        Color_Yellow,
        Color_DarkOrange,
        Color_Orange,
        CYAN,
        ORANGE,
        WHITE,
        BLACK
    }
}
