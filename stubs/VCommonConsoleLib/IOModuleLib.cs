// Stand-in for the maker's IO module library: shared data of the IO module views.
namespace IOModuleLib.Common
{
    using System.Windows;

    /// <summary>
    /// Data shared by the IO module views, set by the program at start.
    /// </summary>
    public static class CIOModuleCommonData
    {
        /// <summary>
        /// Button style used for stage box buttons.
        /// </summary>
        public static Style m_StageBoxBtnStyle;
    } // CIOModuleCommonData
} // IOModuleLib.Common
