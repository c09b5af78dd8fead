/*
 * Turns one of the shared brushes in ControlColorProperty into its color name, such as "GREEN" or
 * "OFF". There is one overload for DrawingBrush and one for SolidColorBrush, and each checks its
 * own set of static brushes. The checks run in a fixed order and the first match wins. A brush
 * that matches none of them gives an empty string. The touchscreen view model uses the
 * SolidColorBrush overload to turn each button background into the text it records for LED status.
 */
using System;
using System.Windows.Media;
using VirtualUserControlLib.Common;

namespace VirtualPerformer.Common
{
    public static class StringColorData
    {
        #region Public Methods

        // Returns the color string from the Brush Color passed.
        public static String GetColorString(DrawingBrush dbColorInfo)
        {
            // Brush does not overload ==, so these checks compare references. A new DrawingBrush
            // that looks the same as m_dbfad_GREEN is still a different object and will not match.
            if (ControlColorProperty.m_dbfad_GREEN == dbColorInfo)
            {
                return "GREEN";
            }
            else if (ControlColorProperty.m_dbfad_BLUE == dbColorInfo)
            {
                return "BLUE";
            }
            else if (ControlColorProperty.m_dbfad_ORANGE == dbColorInfo)
            {
                return "ORANGE";
            }
            else if (ControlColorProperty.m_dbfad_PURPLE == dbColorInfo)
            {
                return "PURPLE";
            }
            else if (ControlColorProperty.m_dbfad_RED == dbColorInfo)
            {
                return "RED";
            }
            else if (ControlColorProperty.m_dbfad_WHITE == dbColorInfo)
            {
                return "WHITE";
            }
            else if (ControlColorProperty.m_dbfad_YELLOW == dbColorInfo)
            {
                return "YELLOW";
            }
            else if (ControlColorProperty.m_dbfad_OFF == dbColorInfo)
            {
                return "OFF";
            }
            // No shared brush matched the argument. Callers get an empty string here, not an
            // exception.
            return String.Empty;
        }

        // Returns the color string from the Brush Color passed.
        public static String GetColorString(SolidColorBrush scbColorInfo)
        {
            // The same reference check is done against the m_scbColor_ fields. A separately
            // created SolidColorBrush of equal color still falls through to String.Empty.
            if (ControlColorProperty.m_scbColor_GREEN == scbColorInfo)
            {
                return "GREEN";
            }
            else if (ControlColorProperty.m_scbColor_BLUE == scbColorInfo)
            {
                return "BLUE";
            }
            else if (ControlColorProperty.m_scbColor_ORANGE == scbColorInfo)
            {
                return "ORANGE";
            }
            else if (ControlColorProperty.m_scbColor_PURPLE == scbColorInfo)
            {
                return "PURPLE";
            }
            else if (ControlColorProperty.m_scbColor_RED == scbColorInfo)
            {
                return "RED";
            }
            else if (ControlColorProperty.m_scbColor_WHITE == scbColorInfo)
            {
                return "WHITE";
            }
            else if (ControlColorProperty.m_scbColor_YELLOW == scbColorInfo)
            {
                return "YELLOW";
            }
            else if (ControlColorProperty.m_scbColor_OFF == scbColorInfo)
            {
                return "OFF";
            }
            return String.Empty;
        }
        #endregion Public Methods
    }
}
