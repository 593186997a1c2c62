namespace Info_Ewidencja.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Marked as a web-service URL. Being application-scoped, it has no setter and comes only
        /// from the configuration file.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8090/")]
        public string MainGate_URL
        {
            get { return ((string)(this["MainGate_URL"])); }
        }

        /// <summary>
        /// GateService takes its Url from this value, not from MainGate_URL.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8090/")]
        public string TestGate_URL
        {
            get { return ((string)(this["TestGate_URL"])); }
        }
    }
}
