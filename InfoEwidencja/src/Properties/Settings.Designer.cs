namespace Info_Ewidencja.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Office 2013")]
        public string SkinName
        {
            get { return ((string)(this["SkinName"])); }
            set { this["SkinName"] = value; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8089/")]
        public string Updates_URL
        {
            get { return ((string)(this["Updates_URL"])); }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultPrinterName
        {
            get { return ((string)(this["DefaultPrinterName"])); }
            set { this["DefaultPrinterName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int DefaultPrinterDuplex
        {
            get { return ((int)(this["DefaultPrinterDuplex"])); }
            set { this["DefaultPrinterDuplex"] = value; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TestGate
        {
            get { return ((bool)(this["TestGate"])); }
        }
    }
}
