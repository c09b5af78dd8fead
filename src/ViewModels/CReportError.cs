using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Security.Permissions;
using VirtualPerformer.Common;
using VirtualUserControlLib.ViewModels;
using VirtualPerformer.Models;

namespace VirtualPerformer.ViewModels
{
    /// <summary>
    /// Class responsible for reporting crashes
    /// </summary>
    public class CReportError
    {
        #region Evnts
        public event CancelEventHandler RaiseCrashCloseEvnt;
        #endregion

        #region Variables
        private CReportCrashViewModel m_cCrashReport;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public CReportError()
        {
            m_cCrashReport = new CReportCrashViewModel(null, null);

            if (null != m_cCrashReport)
            {
                // System and assembly details stay fixed for the process, so they are captured
                // once here; details of each crash are added in vReportError.
                m_cCrashReport.vSetCrashReportAssembly(Environment.OSVersion.VersionString,
                                   Environment.Version.ToString(), 
                                   Environment.SystemDirectory.ToString(CultureInfo.CurrentCulture),
                                   EventLogger.AssemblyCompany, 
                                   EventLogger.AssemblyProduct, 
                                   EventLogger.AssemblyVersion);

                // Closing the crash report window is routed to vCrashReportClosing, which raises
                // RaiseCrashCloseEvnt so subscribers can shut the application down.
                m_cCrashReport.RaiseCloseEvent += vCrashReportClosing;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The crash report window is closing: the application will close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void vCrashReportClosing(Object sender, EventArgs args)
        {
            // Cleared before the close event is raised, so listeners already see the console as no
            // longer invoked.
            CVirtualConsoleInterface.IsConsoleInvoked = false;
            RaiseCrashCloseEvnt(null, null);
        }

        /// <summary>
        /// Shows the crash report for the given exception
        /// </summary>
        /// <param name="exInfo">Expection to show</param>
        public void vReportError(Exception exInfo)
        {
            if (null != m_cCrashReport)
            {
                // Current directory and working set (in bytes) are read when the crash is
                // reported, not at construction.
                m_cCrashReport.vDisplayExceptioInfo(exInfo.Message, 
                                             Environment.CurrentDirectory.ToString(CultureInfo.CurrentCulture),
                                             Environment.WorkingSet.ToString(CultureInfo.CurrentCulture));
                m_cCrashReport.CrashReportWnd.Show();
            }
        }
        #endregion
    }
}
