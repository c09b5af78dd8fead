using VCommonConsoleLib.Common;
using VCommonConsoleLib.Interfaces;
using VirtualPerformer.Common;

namespace VirtualPerformer.Models
{
    /// <summary>
    /// The console chosen on the console chooser; published to the main window in ClickEventArgs.
    /// </summary>
    public class CVirtualConsole : ISiConsole
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eConsoleType">Console type of the chosen desk</param>
        /// <param name="eConsoleVariant">Chooser button that was clicked; the type already names the desk</param>
        public CVirtualConsole(EConsoleType eConsoleType, EConsoleVariant eConsoleVariant)
        {
            ConsoleType = eConsoleType;
        }

        /// <summary>
        /// Console type of the chosen desk.
        /// </summary>
        public EConsoleType ConsoleType { get; private set; }
    }
}
