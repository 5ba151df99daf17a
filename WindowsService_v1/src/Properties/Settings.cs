namespace Galbemex.Unique.Common.Modules.WindowsService_v1.Properties
{
    /// <summary>
    /// Application settings of the module; the connection string is read from the program's
    /// config file (connectionStrings, under this class's full name plus the setting name).
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=AddReg;Integrated Security=True")]
        public string AddRegConnectionString
        {
            get { return ((string)(this["AddRegConnectionString"])); }
        }
    }
}
