namespace synoRix.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        /// <summary>The dongle last used: 0 none, 1 Bluetooth, 2 RF.</summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("0")]
        public int LastInterface
        {
            get { return (int)this["LastInterface"]; }
            set { this["LastInterface"] = value; }
        }
    }
}
