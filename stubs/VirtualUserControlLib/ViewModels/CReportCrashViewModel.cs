// Stand-in for the maker's control library VirtualUserControlLib: CReportCrashViewModel, the model of the crash
// report window (system, product and exception details).

using System;
using System.ComponentModel;
using System.Text;
using System.Windows;
using VirtualUserControlLib.Views;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// Collects the crash details and shows them in a CReportCrashView; RaiseCloseEvent tells the
    /// program when that window has closed.
    /// </summary>
    public class CReportCrashViewModel : INotifyPropertyChanged
    {
        #region Events
        /// <summary>Raised when the crash window has closed.</summary>
        public event EventHandler RaiseCloseEvent;
        /// <summary>Raised when the report text changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Variables
        private readonly string m_strTitle;
        private CReportCrashView m_wndCrashReport;
        private string m_strOSVersion = string.Empty;
        private string m_strCLRVersion = string.Empty;
        private string m_strSystemDirectory = string.Empty;
        private string m_strCompany = string.Empty;
        private string m_strProduct = string.Empty;
        private string m_strVersion = string.Empty;
        private string m_strMessage = string.Empty;
        private string m_strCurrentDirectory = string.Empty;
        private string m_strWorkingSet = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the model; the window is made on first use.
        /// </summary>
        /// <param name="wndOwner">Owner of the crash window; the program passes null (no owner).</param>
        /// <param name="strTitle">Window title, or null for "Crash report".</param>
        public CReportCrashViewModel(Window wndOwner, string strTitle)
        {
            m_strTitle = (null != strTitle) ? strTitle : "Crash report";
        }
        #endregion

        #region Properties
        /// <summary>Title of the crash window.</summary>
        public string ReportTitle
        {
            get { return m_strTitle; }
        }

        /// <summary>The whole report as shown in the window.</summary>
        public string ReportText
        {
            get
            {
                StringBuilder sbReport = new StringBuilder();
                sbReport.AppendLine("Message: " + m_strMessage);
                sbReport.AppendLine();
                sbReport.AppendLine("Product: " + m_strProduct);
                sbReport.AppendLine("Company: " + m_strCompany);
                sbReport.AppendLine("Version: " + m_strVersion);
                sbReport.AppendLine();
                sbReport.AppendLine("OS version: " + m_strOSVersion);
                sbReport.AppendLine("CLR version: " + m_strCLRVersion);
                sbReport.AppendLine("System directory: " + m_strSystemDirectory);
                sbReport.AppendLine("Current directory: " + m_strCurrentDirectory);
                sbReport.AppendLine("Working set: " + m_strWorkingSet);
                return sbReport.ToString();
            }
        }

        /// <summary>
        /// The crash window; a new one is made on first use and after the previous one closed.
        /// </summary>
        public Window CrashReportWnd
        {
            get
            {
                if (null == m_wndCrashReport)
                {
                    m_wndCrashReport = new CReportCrashView();
                    m_wndCrashReport.DataContext = this;
                    m_wndCrashReport.Closed += OnCrashReportClosed;
                }
                return m_wndCrashReport;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Stores the system and product details.
        /// </summary>
        public void vSetCrashReportAssembly(string strOSVersion, string strCLRVersion, string strSystemDirectory,
            string strCompany, string strProduct, string strVersion)
        {
            m_strOSVersion = strOSVersion;
            m_strCLRVersion = strCLRVersion;
            m_strSystemDirectory = strSystemDirectory;
            m_strCompany = strCompany;
            m_strProduct = strProduct;
            m_strVersion = strVersion;
            vNotifyReport();
        }

        /// <summary>
        /// Stores the details of one crash.
        /// </summary>
        public void vDisplayExceptioInfo(string strMessage, string strCurrentDirectory, string strWorkingSet)
        {
            m_strMessage = strMessage;
            m_strCurrentDirectory = strCurrentDirectory;
            m_strWorkingSet = strWorkingSet;
            vNotifyReport();
        }

        /// <summary>
        /// The crash window closed: forget it and tell the program.
        /// </summary>
        private void OnCrashReportClosed(object sender, EventArgs e)
        {
            m_wndCrashReport.Closed -= OnCrashReportClosed;
            m_wndCrashReport = null;
            EventHandler ehHandler = RaiseCloseEvent;
            if (null != ehHandler)
            {
                ehHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the report text.
        /// </summary>
        private void vNotifyReport()
        {
            PropertyChangedEventHandler pcHandler = PropertyChanged;
            if (null != pcHandler)
            {
                pcHandler(this, new PropertyChangedEventArgs("ReportText"));
            }
        }
        #endregion
    }
}
