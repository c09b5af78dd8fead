using System.Windows;
using VCommonConsoleLib.Interfaces;
using VirtualPerformer.Common;
using VirtualPerformer.ViewModels;

namespace VirtualPerformer.Models
{
    /// <summary>
    /// Shared state of the running console. The main window fills it when a desk is chosen; the desk,
    /// its sections and the engine link read it.
    /// </summary>
    public static class CVirtualConsoleInterface
    {
        #region Properties

        /// <summary>
        /// Console type of the chosen desk.
        /// </summary>
        public static EConsoleType eConsoleType { get; set; }

        /// <summary>
        /// Main window view model: crash reports and the ribbon state.
        /// </summary>
        public static CMainWindowViewModel MainWindow { get; set; }

        /// <summary>
        /// The desk that receives the engine's answers.
        /// </summary>
        public static CMainFormPerfViewModel PerformerForm { get; set; }

        /// <summary>
        /// Communication object that forwards calls to the engine.
        /// </summary>
        public static IStartComm IStartComms { get; set; }

        /// <summary>
        /// Engine link: holds the callbacks the engine answers through.
        /// </summary>
        public static CPerformerInterop PerformerInterop { get; set; }

        /// <summary>
        /// Window that owns the touch screen window.
        /// </summary>
        public static Window TouchScreenOwner { get; set; }

        /// <summary>
        /// The touch screen window of the desk.
        /// </summary>
        public static Window Touchscreen { get; set; }

        /// <summary>
        /// Panel of the touch screen window the engine draws into.
        /// </summary>
        public static System.Windows.Forms.Panel TouchPanel { get; set; }

        /// <summary>
        /// True once the engine instance has been created.
        /// </summary>
        public static bool IsConsoleInvoked { get; set; }

        /// <summary>
        /// Fader strips of one layer: 16 on Performer 1, 24 on Performer 2 and 30 on Performer 3. The
        /// control tags leave room for at most 30.
        /// </summary>
        public static int LayerFaderCount
        {
            get
            {
                switch (eConsoleType)
                {
                    case EConsoleType.E_CONSOLE_TYPE_SI_PERFORMER_1:
                        return 16;
                    case EConsoleType.E_CONSOLE_TYPE_SI_PERFORMER_2:
                        return 24;
                    default:
                        return 30;
                }
            }
        }

        #endregion Properties
    }
}
