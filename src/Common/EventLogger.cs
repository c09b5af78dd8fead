#region Using
using System;
using System.Reflection;
using System.Diagnostics;
#endregion

namespace VirtualPerformer.Common
{
    // Constant
    #region Constant

    public sealed class EventLogger
    {
        /// <summary>
        /// Path constant for app exe
        /// </summary>
        private const string m_str_APPLICATION_FILE_PATH = "VirtualPerformer.exe";
        /// <summary>
        /// Path constants for dll
        /// Uses this constant because browsing at run-time
        /// is not possible for a removed path.
        /// </summary>
        private const string m_str_DLL_FILE_PATH = "PerformerDLL.dll";
        /// <summary>
        /// private string to store Assembly Version
        /// </summary>
        private static string m_strAssemblyFileVersion = string.Empty;
        /// <summary>
        /// private string to store DLL Version
        /// </summary>
        private static string m_strDllFileVersion = string.Empty;

        #endregion Constant

        #region StaticMethods

        /// <summary>
        /// To get the Version and Tagname
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        private static void GetCompVersion(EComponent EComponentType)
        {
            // Paths are built from the folder of the program's own file, whatever the current
            // directory. GetVersionInfo throws FileNotFoundException when a file is absent.
            string strInstallFolder = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            switch (EComponentType)
            {
                case EComponent.VirtualSi:
                    FileVersionInfo appfileVersionInfo = FileVersionInfo.GetVersionInfo(System.IO.Path.Combine(strInstallFolder, m_str_APPLICATION_FILE_PATH));
                    // FileVersion is null when the file has no version resource. Format then
                    // yields an empty string.
                    m_strAssemblyFileVersion = string.Format("{0}", appfileVersionInfo.FileVersion);
                    break;

                case EComponent.PerformerDLL:
                    FileVersionInfo dllfileVersionInfo = FileVersionInfo.GetVersionInfo(System.IO.Path.Combine(strInstallFolder, m_str_DLL_FILE_PATH));
                    m_strDllFileVersion =
                    string.Format("{0} : Ver. {1}.{2}.{3}",
                        dllfileVersionInfo.ProductName, dllfileVersionInfo.FileMajorPart, dllfileVersionInfo.FileMinorPart, dllfileVersionInfo.FileBuildPart);
                    break;
            }
        }

        /// <summary>
        /// To Log the Text
        /// </summary>
        /// <param name="logText"></param>
        public static void vLog(string logText)
        {
        }
        /// <summary>
        /// To Create the Event Source
        /// </summary>
        private static bool CreateEventLogSource()
        {
            return true;
        }
        /// <summary>
        /// To Get the Events
        /// </summary>
        private static void vGetEvents()
        {
        }

        #endregion StaticMethods

        #region Properties
        /// <summary>
        /// Property for Applicaion Version
        /// </summary>
        public static string AssemblyVersion
        {
            [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)] /*To browse local system type*/
            get
            {
                // Get App Version
                GetCompVersion(EComponent.VirtualSi);
                // The file is read again on every get. The static field only keeps the last
                // result.
                return m_strAssemblyFileVersion;
            }
        }

        public static string DllVersion
        {
            [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
            get
            {
                // Get DLL Version         
                GetCompVersion(EComponent.PerformerDLL);
                return m_strDllFileVersion;
            }
        }
      
        /// <summary>
        /// Title of Application
        /// </summary>
        public static string AssemblyTitle
        {
            get
            {
                // GetCallingAssembly makes the title depend on which assembly calls this getter.
                object[] attributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title.Length > 0)
                    {
                        return titleAttribute.Title;
                    }
                }
                // CodeBase is a file URI. Only its last segment, without the extension, is
                // returned.
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Copyright holded for Application
        /// </summary>
        public static string AssemblyCopyrightHolder
        {
            get
            {
                // Also reads the calling assembly. Returns an empty string when the attribute is
                // absent.
                object[] attributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// Company details of Application
        /// </summary>
        public static string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return String.Empty;
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        /// <summary>
        /// Product details of Application
        /// </summary>
        public static string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return String.Empty;
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }
        #endregion //Properties
    }
}
