namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("Galbemex.Samhandling.Link.LinkGUI.CustomControls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string Common_ConnectionTestCompletedOk {
            get { return ResourceManager.GetString("Common_ConnectionTestCompletedOk", resourceCulture); }
        }

        public static string Common_InputTooLargeMaxValueIs {
            get { return ResourceManager.GetString("Common_InputTooLargeMaxValueIs", resourceCulture); }
        }

        public static string Common_No {
            get { return ResourceManager.GetString("Common_No", resourceCulture); }
        }

        public static string Common_TestConnectionFailed {
            get { return ResourceManager.GetString("Common_TestConnectionFailed", resourceCulture); }
        }

        public static string Common_UnexpectedError {
            get { return ResourceManager.GetString("Common_UnexpectedError", resourceCulture); }
        }

        public static string Common_Yes {
            get { return ResourceManager.GetString("Common_Yes", resourceCulture); }
        }

        public static string ErrorDialog_UnexpectedErrorOccurred {
            get { return ResourceManager.GetString("ErrorDialog_UnexpectedErrorOccurred", resourceCulture); }
        }

        public static string Integer32Rule_InputMustBeNumeric {
            get { return ResourceManager.GetString("Integer32Rule_InputMustBeNumeric", resourceCulture); }
        }

        public static string Minutes {
            get { return ResourceManager.GetString("Minutes", resourceCulture); }
        }

        public static string enumAgreementType_Ebxml {
            get { return ResourceManager.GetString("enumAgreementType_Ebxml", resourceCulture); }
        }

        public static string enumAgreementType_Plain {
            get { return ResourceManager.GetString("enumAgreementType_Plain", resourceCulture); }
        }

        public static string enumAgreementType_SymCrypt {
            get { return ResourceManager.GetString("enumAgreementType_SymCrypt", resourceCulture); }
        }

        public static string enumProtocolType_Bupdata {
            get { return ResourceManager.GetString("enumProtocolType_Bupdata", resourceCulture); }
        }

        public static string enumProtocolType_EdiStor {
            get { return ResourceManager.GetString("enumProtocolType_EdiStor", resourceCulture); }
        }

        public static string enumProtocolType_Hdd {
            get { return ResourceManager.GetString("enumProtocolType_Hdd", resourceCulture); }
        }

        public static string enumProtocolType_Hspro {
            get { return ResourceManager.GetString("enumProtocolType_Hspro", resourceCulture); }
        }

        public static string enumProtocolType_NoProtocol {
            get { return ResourceManager.GetString("enumProtocolType_NoProtocol", resourceCulture); }
        }

        public static string enumProtocolType_Noark {
            get { return ResourceManager.GetString("enumProtocolType_Noark", resourceCulture); }
        }

        public static string enumProtocolType_NoarkServer {
            get { return ResourceManager.GetString("enumProtocolType_NoarkServer", resourceCulture); }
        }

        public static string enumProtocolType_Opus {
            get { return ResourceManager.GetString("enumProtocolType_Opus", resourceCulture); }
        }

        public static string enumProtocolType_OpusWs {
            get { return ResourceManager.GetString("enumProtocolType_OpusWs", resourceCulture); }
        }

        public static string enumProtocolType_Pop3 {
            get { return ResourceManager.GetString("enumProtocolType_Pop3", resourceCulture); }
        }

        public static string enumProtocolType_Profil {
            get { return ResourceManager.GetString("enumProtocolType_Profil", resourceCulture); }
        }

        public static string enumProtocolType_Smtp {
            get { return ResourceManager.GetString("enumProtocolType_Smtp", resourceCulture); }
        }

        public static string enumProtocolType_Webservices {
            get { return ResourceManager.GetString("enumProtocolType_Webservices", resourceCulture); }
        }
    }
}
