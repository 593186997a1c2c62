namespace Info_Ewidencja.Properties
{
    partial class Settings
    {
        /// <summary>
        /// Application-scoped, so it is read-only at run time; the default points at a local port.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8091/")]
        public string Distance_URL
        {
            get { return ((string)(this["Distance_URL"])); }
        }
    }
}
