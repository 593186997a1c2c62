namespace Info_Ewidencja.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Application-scoped SMTP endpoint. Both values are read-only at run time and default to a
        /// local host.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string SmtpHost
        {
            get { return ((string)(this["SmtpHost"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8025")]
        public int SmtpPort
        {
            get { return ((int)(this["SmtpPort"])); }
        }
    }
}
