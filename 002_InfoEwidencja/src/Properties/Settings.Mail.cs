namespace Info_Ewidencja.Properties
{
    internal sealed partial class Settings
    {
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("smtp.mailer.example")]
        public string SmtpHost
        {
            get { return ((string)(this["SmtpHost"])); }
            set { this["SmtpHost"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("587")]
        public int SmtpPort
        {
            get { return ((int)(this["SmtpPort"])); }
            set { this["SmtpPort"] = value; }
        }
    }
}
