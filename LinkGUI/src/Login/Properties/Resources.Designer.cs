namespace Galbemex.Samhandling.Link.LinkGUI.Login.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("Galbemex.Samhandling.Link.LinkGUI.Login.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string Cancel {
            get { return ResourceManager.GetString("Cancel", resourceCulture); }
        }

        public static string CreateDbButton {
            get { return ResourceManager.GetString("CreateDbButton", resourceCulture); }
        }

        public static string CreateDbCaption {
            get { return ResourceManager.GetString("CreateDbCaption", resourceCulture); }
        }

        public static string CreateDbQuestion {
            get { return ResourceManager.GetString("CreateDbQuestion", resourceCulture); }
        }

        public static string DatabaseConnectionSettings {
            get { return ResourceManager.GetString("DatabaseConnectionSettings", resourceCulture); }
        }

        public static string UpdateDbButton {
            get { return ResourceManager.GetString("UpdateDbButton", resourceCulture); }
        }

        public static string UpdateDbCaption {
            get { return ResourceManager.GetString("UpdateDbCaption", resourceCulture); }
        }

        public static string UpdateDbQuestion {
            get { return ResourceManager.GetString("UpdateDbQuestion", resourceCulture); }
        }

        public static string UseCurrentConnectionForServer {
            get { return ResourceManager.GetString("UseCurrentConnectionForServer", resourceCulture); }
        }

        public static string UseCurrentConnectionForServerIntegratedAuth {
            get { return ResourceManager.GetString("UseCurrentConnectionForServerIntegratedAuth", resourceCulture); }
        }

        public static string WebserviceConnectionSettings {
            get { return ResourceManager.GetString("WebserviceConnectionSettings", resourceCulture); }
        }
    }
}
