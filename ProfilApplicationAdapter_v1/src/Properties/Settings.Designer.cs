namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ProfilApplicationAdapter_v1.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dbserver.example;Initial Catalog=no_profil_mssql;Persist Security Info=True;User" +
            " ID=sa;Password=YOUR_PASSWORD")]
        public string no_profil_mssqlConnectionString {
            get {
                return ((string)(this["no_profil_mssqlConnectionString"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Driver={SQL Server};server=dbserver.example;uid=sa;database=no_profil_mssql;pwd=YOUR_PASSWORD")]
        public string no_profil_mssqlConnectionString1 {
            get {
                return ((string)(this["no_profil_mssqlConnectionString1"]));
            }
        }
    }
}
