// Stand-in for the maker's control library VirtualUserControlLib: CDocumentationViewModel, which opens the
// program's documentation file.

using System;
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace VirtualUserControlLib.ViewModels
{
    /// <summary>
    /// Opens Documentation\&lt;setup name&gt;.htm beside the program.
    /// </summary>
    public class CDocumentationViewModel
    {
        #region Variables
        private readonly string m_strTitle;
        private readonly string m_strSetupName;
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the title and the setup name.
        /// </summary>
        /// <param name="strTitle">Caption for messages.</param>
        /// <param name="strSetupName">Name of the documentation file, without extension.</param>
        public CDocumentationViewModel(string strTitle, string strSetupName)
        {
            m_strTitle = strTitle;
            m_strSetupName = strSetupName;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Opens the documentation with its default viewer, or says which file is missing.
        /// </summary>
        public void vShowDocumentationTab()
        {
            string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Documentation", m_strSetupName + ".htm");
            if (File.Exists(strPath))
            {
                Process.Start(strPath);
            }
            else
            {
                MessageBox.Show("The documentation file was not found:\n" + strPath, m_strTitle,
                    MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
        #endregion
    }
}
