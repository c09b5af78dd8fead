namespace VirtualPerformer
{
    #region Using

    using System;

    using Caliburn.Micro;

    using Ninject.Modules;

    using VirtualPerformer.ViewModels;

    using VirtualUserControlLib.Common;
    #endregion

    /// <summary>
    /// Virtual Performer Ninject APi sets the links between the Views and View Models of the application.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class VirtualBinding : NinjectModule
    {
        #region Load

        /// <summary>
        /// Function binds the MVVM pattern.
        /// </summary>        
        public override void Load()
        {
            // Any binding failure propagates out of Load unchanged.
            try
            {
                // Caliburn engine binding
                Bind<IWindowManager>().To<WindowManager>().InSingletonScope();
                // Singleton scope means every resolver gets the same aggregator, so publishers and
                // subscribers share one channel.
                Bind<IEventAggregator>().To<EventAggregator>().InSingletonScope();

                // Performer Main Window
                Bind<CMainWindowViewModel>().To<CMainWindowViewModel>().InSingletonScope().Named("Performer Main Window");

                // Performer Console Chooser 
                Bind<CConsoleChooserViewModel>().To<CConsoleChooserViewModel>().InSingletonScope()
                        .Named("Performer Console");

                // VX_ForceMain Form of Performer Application
                Bind<CMainFormPerfViewModel>().To<CMainFormPerfViewModel>().InSingletonScope()
                    .Named("Performer Form");
            }
            catch
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        #endregion
    } // VirtualBinding
} // VirtualPerformer
