namespace Galbemex.Samhandling.Link.LinkBusiness.Properties
{
    /// <summary>
    /// The application settings LinkBusiness reads: the Link database that the data context's
    /// parameterless constructor opens. A program overrides it in its config file
    /// (connectionStrings, name Galbemex.Samhandling.Link.LinkBusiness.Properties.Settings.GalbemexLinkConnectionString1).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=localhost;Initial Catalog=GalbemexLink;Integrated Security=True")]
        public string GalbemexLinkConnectionString1
        {
            get { return ((string)(this["GalbemexLinkConnectionString1"])); }
        }
    }
}
