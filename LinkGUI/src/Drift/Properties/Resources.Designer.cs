namespace Galbemex.Samhandling.Link.LinkGUI.Drift.Properties {
    /// <summary>
    ///  A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Galbemex.Samhandling.Link.LinkGUI.Drift.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string CertificateMonitor_OrgTypeOrg {
            get { return ResourceManager.GetString("CertificateMonitor_OrgTypeOrg", resourceCulture); }
        }

        public static string CertificateMonitor_OrgTypePartner {
            get { return ResourceManager.GetString("CertificateMonitor_OrgTypePartner", resourceCulture); }
        }

        public static string CertificateMonitor_Title {
            get { return ResourceManager.GetString("CertificateMonitor_Title", resourceCulture); }
        }

        public static string Cleanup {
            get { return ResourceManager.GetString("Cleanup", resourceCulture); }
        }

        public static string ConnectionString {
            get { return ResourceManager.GetString("ConnectionString", resourceCulture); }
        }

        public static string DataProvider {
            get { return ResourceManager.GetString("DataProvider", resourceCulture); }
        }

        public static string Database {
            get { return ResourceManager.GetString("Database", resourceCulture); }
        }

        public static string Information {
            get { return ResourceManager.GetString("Information", resourceCulture); }
        }

        public static string LeftFrame_ModuleName_Drift {
            get { return ResourceManager.GetString("LeftFrame_ModuleName_Drift", resourceCulture); }
        }

        public static string LeftFrame_ModuleName_ServerConfig {
            get { return ResourceManager.GetString("LeftFrame_ModuleName_ServerConfig", resourceCulture); }
        }

        public static string LeftFrame_ModuleName_ServerMonitor {
            get { return ResourceManager.GetString("LeftFrame_ModuleName_ServerMonitor", resourceCulture); }
        }

        public static string LeftFrame_ModuleName_ServerSchedule {
            get { return ResourceManager.GetString("LeftFrame_ModuleName_ServerSchedule", resourceCulture); }
        }

        public static string LeftFrame_ModuleName_ServerThreads {
            get { return ResourceManager.GetString("LeftFrame_ModuleName_ServerThreads", resourceCulture); }
        }

        public static string ScheduleListControl_Disable {
            get { return ResourceManager.GetString("ScheduleListControl_Disable", resourceCulture); }
        }

        public static string ScheduleListControl_Enable {
            get { return ResourceManager.GetString("ScheduleListControl_Enable", resourceCulture); }
        }

        public static string Server {
            get { return ResourceManager.GetString("Server", resourceCulture); }
        }

        public static string ServerConfigControl_NoPathFound {
            get { return ResourceManager.GetString("ServerConfigControl_NoPathFound", resourceCulture); }
        }

        public static string ServerMonitorMain_AllMessages {
            get { return ResourceManager.GetString("ServerMonitorMain_AllMessages", resourceCulture); }
        }

        public static string ServerMonitorMain_DifferentMachineWarning {
            get { return ResourceManager.GetString("ServerMonitorMain_DifferentMachineWarning", resourceCulture); }
        }

        public static string ServerMonitorMain_FileDoesNotExistWarning {
            get { return ResourceManager.GetString("ServerMonitorMain_FileDoesNotExistWarning", resourceCulture); }
        }

        public static string ServerMonitorMain_LastWeekFailedMsg {
            get { return ResourceManager.GetString("ServerMonitorMain_LastWeekFailedMsg", resourceCulture); }
        }

        public static string ServerMonitorMain_LastWeekMsg {
            get { return ResourceManager.GetString("ServerMonitorMain_LastWeekMsg", resourceCulture); }
        }

        public static string ServerThreadsMain_General {
            get { return ResourceManager.GetString("ServerThreadsMain_General", resourceCulture); }
        }

        public static string ServerThreadsMain_LastActive {
            get { return ResourceManager.GetString("ServerThreadsMain_LastActive", resourceCulture); }
        }

        public static string ServerThreadsMain_Messages {
            get { return ResourceManager.GetString("ServerThreadsMain_Messages", resourceCulture); }
        }

        public static string ServerThreadsMain_MessagesIn {
            get { return ResourceManager.GetString("ServerThreadsMain_MessagesIn", resourceCulture); }
        }

        public static string ServerThreadsMain_MessagesOut {
            get { return ResourceManager.GetString("ServerThreadsMain_MessagesOut", resourceCulture); }
        }

        public static string ServerThreadsMain_ProcessesCompleted {
            get { return ResourceManager.GetString("ServerThreadsMain_ProcessesCompleted", resourceCulture); }
        }

        public static string ServerThreadsMain_RunningThreads {
            get { return ResourceManager.GetString("ServerThreadsMain_RunningThreads", resourceCulture); }
        }

        public static string UseCustomConnectionString {
            get { return ResourceManager.GetString("UseCustomConnectionString", resourceCulture); }
        }

        public static string UseWindowsAuthentication {
            get { return ResourceManager.GetString("UseWindowsAuthentication", resourceCulture); }
        }

        public static string Username {
            get { return ResourceManager.GetString("Username", resourceCulture); }
        }
    }
}
