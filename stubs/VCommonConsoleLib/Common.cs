// Stand-in for the maker's common console library: engine result codes, console variants and the console click event.
namespace VCommonConsoleLib.Common
{
    /// <summary>
    /// Result code of an engine database call: 0 is the engine's success code, any other value is one of its error codes.
    /// </summary>
    public enum DBErrcode
    {
    }

    /// <summary>
    /// The desk sizes the console chooser offers.
    /// </summary>
    public enum EConsoleVariant
    {
        E_CONSOLE_VARIANT_SI_PERFORMER_1,
        E_CONSOLE_VARIANT_SI_PERFORMER_2,
        E_CONSOLE_VARIANT_SI_PERFORMER_3
    }
} // VCommonConsoleLib.Common

namespace VCommonConsoleLib.Events
{
    #region Using

    using System;

    using VCommonConsoleLib.Interfaces;
    #endregion

    /// <summary>
    /// Published when a console was clicked (chosen); carries that console.
    /// </summary>
    public class ClickEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event for the clicked console.
        /// </summary>
        public ClickEventArgs(ISiConsole cConsole)
        {
            Console = cConsole;
        }

        /// <summary>
        /// The console that was clicked.
        /// </summary>
        public ISiConsole Console { get; }
    } // ClickEventArgs
} // VCommonConsoleLib.Events
