using System.Configuration;

namespace VirtualPerformer.Properties
{
    /// <summary>
    /// User settings: the touch screen window's state and place, saved when it closes.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings m_cDefault = (Settings)Synchronized(new Settings());

        /// <summary>
        /// The one settings instance.
        /// </summary>
        public static Settings Default
        {
            get { return m_cDefault; }
        }

        /// <summary>
        /// 1 when the touch screen window was visible, 0 when hidden.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int TouchScreenWindowState
        {
            get { return (int)this["TouchScreenWindowState"]; }
            set { this["TouchScreenWindowState"] = value; }
        }

        /// <summary>
        /// Left edge of the touch screen window.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public double TouchscreenLeft
        {
            get { return (double)this["TouchscreenLeft"]; }
            set { this["TouchscreenLeft"] = value; }
        }

        /// <summary>
        /// Top edge of the touch screen window.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public double TouchscreenTop
        {
            get { return (double)this["TouchscreenTop"]; }
            set { this["TouchscreenTop"] = value; }
        }
    }
}
