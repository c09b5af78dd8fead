using System.Windows;
using Caliburn.Micro;
using Ninject;
using VirtualPerformer.ViewModels;

namespace VirtualPerformer
{
    /// <summary>
    /// The program's start: a Ninject kernel with VirtualBinding opens the main window.
    /// </summary>
    public partial class App : Application
    {
        private IKernel m_iKernel;

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            m_iKernel = new StandardKernel(new VirtualBinding());
            m_iKernel.Get<IWindowManager>().ShowWindow(m_iKernel.Get<CMainWindowViewModel>("Performer Main Window"));
        }
    }
}
