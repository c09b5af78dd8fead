// Stand-in for the maker's control library VirtualUserControlLib: CAboutWindowViewModel, the model of the About
// window (title, copyright, program and engine versions).

using System;
using VirtualUserControlLib.Views;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// Shows the About window with the program's title, copyright and versions.
    /// </summary>
    public class CAboutWindowViewModel
    {
        #region Variables
        private readonly string m_strTitle;
        private readonly string m_strCopyright;
        private readonly string m_strAssemblyVersion;
        private readonly string m_strDllVersion;
        private CAboutWindowView m_wndAbout;
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the texts to show.
        /// </summary>
        /// <param name="strTitle">Program title.</param>
        /// <param name="strCopyright">Copyright line.</param>
        /// <param name="strAssemblyVersion">Program version.</param>
        /// <param name="strDllVersion">Engine version.</param>
        public CAboutWindowViewModel(string strTitle, string strCopyright, string strAssemblyVersion, string strDllVersion)
        {
            m_strTitle = strTitle;
            m_strCopyright = strCopyright;
            m_strAssemblyVersion = strAssemblyVersion;
            m_strDllVersion = strDllVersion;
        }
        #endregion

        #region Properties
        /// <summary>Program title.</summary>
        public string AboutTitle
        {
            get { return m_strTitle; }
        }

        /// <summary>Copyright line.</summary>
        public string Copyright
        {
            get { return m_strCopyright; }
        }

        /// <summary>Program version.</summary>
        public string AssemblyVersion
        {
            get { return m_strAssemblyVersion; }
        }

        /// <summary>Engine version.</summary>
        public string DllVersion
        {
            get { return m_strDllVersion; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows the About window, or brings the open one to the front.
        /// </summary>
        public void vOpenAboutTab()
        {
            if (null != m_wndAbout)
            {
                m_wndAbout.Activate();
                return;
            }
            m_wndAbout = new CAboutWindowView();
            m_wndAbout.DataContext = this;
            m_wndAbout.Closed += OnAboutClosed;
            m_wndAbout.Show();
        }

        /// <summary>
        /// The About window closed: a new one is made next time.
        /// </summary>
        private void OnAboutClosed(object sender, EventArgs e)
        {
            m_wndAbout.Closed -= OnAboutClosed;
            m_wndAbout = null;
        }
        #endregion
    }
}
