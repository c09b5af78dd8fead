using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Ninject;
using nsVirtualApiPerformer;
using VCommonConsoleLib.Events;
using VirtualPerformer.Event_Handlers;
using VirtualPerformer.Models;
using VirtualPerformer.Properties;

namespace VirtualPerformer.ViewModels
{
    /// <summary>
    /// Main window view model. It shows the console chooser, and when a desk is chosen it fills
    /// CVirtualConsoleInterface, builds the desk and shows it in the chooser's place. It also holds the
    /// crash reporter and the ribbon's state.
    /// </summary>
    public class CMainWindowViewModel : INotifyPropertyChanged, IHandle<ClickEventArgs>
    {
        #region Member Data

        private readonly IKernel m_iKernel;
        private CMainFormPerfViewModel m_cPerformerForm;
        private object m_cConsoleView;
        private bool m_bIsRibbonWindowEnabled;
        private bool m_bIsRibbonCuelistEnabled = true;
        private bool m_bIsRibbonNextEnabled = true;
        private bool m_bIsRibbonStoreEnabled = true;
        private bool m_bIsRibbonRecallEnabled = true;
        private bool m_bIsRibbonMenuEnabled = true;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Member Data

        /// <summary>
        /// Constructor: the console chooser comes from the kernel and is shown first.
        /// </summary>
        public CMainWindowViewModel(IKernel iKernel, IEventAggregator iEvent)
        {
            m_iKernel = iKernel;
            ReportError = new CReportError();
            // Closing the crash report ends the program.
            ReportError.RaiseCrashCloseEvnt += new CancelEventHandler(OnCrashReportCloseEvnt);
            ConsoleView = m_iKernel.Get<CConsoleChooserViewModel>("Performer Console");
            iEvent.SubscribeOnPublishedThread(this);
        }

        #region Properties

        public CReportError ReportError { get; private set; }

        /// <summary>
        /// View model shown in the window: the console chooser, then the desk.
        /// </summary>
        public object ConsoleView
        {
            get { return m_cConsoleView; }
            private set { m_cConsoleView = value; OnPropertyChanged("ConsoleView"); }
        }

        public bool IsRibbonWindowEnabled
        {
            get { return m_bIsRibbonWindowEnabled; }
            set { m_bIsRibbonWindowEnabled = value; OnPropertyChanged("IsRibbonWindowEnabled"); }
        }

        public bool IsRibbonCuelistEnabled
        {
            get { return m_bIsRibbonCuelistEnabled; }
            set { m_bIsRibbonCuelistEnabled = value; OnPropertyChanged("IsRibbonCuelistEnabled"); }
        }

        public bool IsRibbonNextEnabled
        {
            get { return m_bIsRibbonNextEnabled; }
            set { m_bIsRibbonNextEnabled = value; OnPropertyChanged("IsRibbonNextEnabled"); }
        }

        public bool IsRibbonStoreEnabled
        {
            get { return m_bIsRibbonStoreEnabled; }
            set { m_bIsRibbonStoreEnabled = value; OnPropertyChanged("IsRibbonStoreEnabled"); }
        }

        public bool IsRibbonRecallEnabled
        {
            get { return m_bIsRibbonRecallEnabled; }
            set { m_bIsRibbonRecallEnabled = value; OnPropertyChanged("IsRibbonRecallEnabled"); }
        }

        public bool IsRibbonMenuEnabled
        {
            get { return m_bIsRibbonMenuEnabled; }
            set { m_bIsRibbonMenuEnabled = value; OnPropertyChanged("IsRibbonMenuEnabled"); }
        }

        #endregion Properties

        #region Event Handlers

        /// <summary>
        /// A desk was chosen on the console chooser: fill the console interface and show the desk,
        /// whose constructor creates the engine instance and enables the ribbon.
        /// </summary>
        public Task HandleAsync(ClickEventArgs message, CancellationToken cancellationToken)
        {
            try
            {
                CVirtualConsoleInterface.eConsoleType = ((CVirtualConsole)message.Console).ConsoleType;
                CVirtualConsoleInterface.MainWindow = this;
                CVirtualConsoleInterface.IStartComms = new CStartCommPerformer();
                CVirtualConsoleInterface.PerformerInterop = new CPerformerInterop();
                CVirtualConsoleInterface.TouchScreenOwner = Application.Current.MainWindow;

                m_cPerformerForm = m_iKernel.Get<CMainFormPerfViewModel>("Performer Form");
                ConsoleView = m_cPerformerForm;
                vRestoreTouchScreen();
            }
            catch (Exception exMain)
            {
                ReportError.vReportError(exMain);
            }
            return Task.FromResult(0);
        }

        /// <summary>
        /// Runs a ribbon button, named by the button's Tag in the main window.
        /// </summary>
        public void vOnRibbonButton(string strButton)
        {
            switch (strButton)
            {
                case "About":
                    m_cPerformerForm.vShowAboutWindow();
                    break;
                case "Documentation":
                    m_cPerformerForm.vShowDocumentationWindow();
                    break;
                case "FaderBankLeft":
                    m_cPerformerForm.ScrollFaderSectionLeft();
                    break;
                case "FaderBankRight":
                    m_cPerformerForm.ScrollFaderSectionRight();
                    break;
                case "CueList":
                    vSendSurfaceSwitch(EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_CUE_LIST);
                    break;
                case "Next":
                    vSendSurfaceSwitch(EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_NEXT);
                    break;
                case "Store":
                    vSendSurfaceSwitch(EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_STORE);
                    break;
                case "Recall":
                    vSendSurfaceSwitch(EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_RECALL);
                    break;
                case "Menu":
                    vSendSurfaceSwitch(EPerformerControlID.E_PERFORMER_CONTROL_ID_SWITCH_DISPLAY_MENU);
                    break;
            }
        }

        /// <summary>
        /// The crash report was closed: the program ends.
        /// </summary>
        private void OnCrashReportCloseEvnt(object sender, CancelEventArgs e)
        {
            Application.Current.Shutdown();
        }

        #endregion Event Handlers

        #region Member Functions

        /// <summary>
        /// A ribbon button presses and releases the same switch as its surface button.
        /// </summary>
        private void vSendSurfaceSwitch(EPerformerControlID eControlID)
        {
            CCommonEventHandlers.CtrlEventHandler.OnMouseBtnEvent((int)eControlID, true);
            CCommonEventHandlers.CtrlEventHandler.OnMouseBtnEvent((int)eControlID, false);
        }

        /// <summary>
        /// Puts the touch screen window where it was left last time (hidden or at exit) and shows it if it was visible then;
        /// a hidden one appears with the first surface button press.
        /// </summary>
        private void vRestoreTouchScreen()
        {
            Window wndTouchScreen = CVirtualConsoleInterface.Touchscreen;
            wndTouchScreen.Left = Settings.Default.TouchscreenLeft;
            wndTouchScreen.Top = Settings.Default.TouchscreenTop;
            wndTouchScreen.Visibility = (1 == Settings.Default.TouchScreenWindowState) ? Visibility.Visible : Visibility.Hidden;
        }

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion Member Functions
    }
}
