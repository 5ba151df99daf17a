namespace Galbemex.Samhandling.Link.LinkGUI.Admin.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string Add {
            get { return ResourceManager.GetString("Add", resourceCulture); }
        }

        public static string AddChildRouting {
            get { return ResourceManager.GetString("AddChildRouting", resourceCulture); }
        }

        public static string AddExternalPartners {
            get { return ResourceManager.GetString("AddExternalPartners", resourceCulture); }
        }

        public static string AddIntegrations {
            get { return ResourceManager.GetString("AddIntegrations", resourceCulture); }
        }

        public static string AddRoutingNode {
            get { return ResourceManager.GetString("AddRoutingNode", resourceCulture); }
        }

        public static string CertificateListControlError_PleaseEnterURLFirst {
            get { return ResourceManager.GetString("CertificateListControlError_PleaseEnterURLFirst", resourceCulture); }
        }

        public static string CertificateListControl_GetFromLDAP {
            get { return ResourceManager.GetString("CertificateListControl_GetFromLDAP", resourceCulture); }
        }

        public static string CertificateSelectControl_Heading {
            get { return ResourceManager.GetString("CertificateSelectControl_Heading", resourceCulture); }
        }

        public static string CertificateSelectControl_HeadingSigning {
            get { return ResourceManager.GetString("CertificateSelectControl_HeadingSigning", resourceCulture); }
        }

        public static string Common_AddressRegisterSearch {
            get { return ResourceManager.GetString("Common_AddressRegisterSearch", resourceCulture); }
        }

        public static string Common_Certificate {
            get { return ResourceManager.GetString("Common_Certificate", resourceCulture); }
        }

        public static string Common_ConnectionTestCompletedOk {
            get { return ResourceManager.GetString("Common_ConnectionTestCompletedOk", resourceCulture); }
        }

        public static string Common_ExternalPartners {
            get { return ResourceManager.GetString("Common_ExternalPartners", resourceCulture); }
        }

        public static string Common_FunctionNeedsULServer {
            get { return ResourceManager.GetString("Common_FunctionNeedsULServer", resourceCulture); }
        }

        public static string Common_HERSearch {
            get { return ResourceManager.GetString("Common_HERSearch", resourceCulture); }
        }

        public static string Common_Name {
            get { return ResourceManager.GetString("Common_Name", resourceCulture); }
        }

        public static string Common_No {
            get { return ResourceManager.GetString("Common_No", resourceCulture); }
        }

        public static string Common_Organization {
            get { return ResourceManager.GetString("Common_Organization", resourceCulture); }
        }

        public static string Common_Outserver {
            get { return ResourceManager.GetString("Common_Outserver", resourceCulture); }
        }

        public static string Common_Owner {
            get { return ResourceManager.GetString("Common_Owner", resourceCulture); }
        }

        public static string Common_Password {
            get { return ResourceManager.GetString("Common_Password", resourceCulture); }
        }

        public static string Common_RootCertificates {
            get { return ResourceManager.GetString("Common_RootCertificates", resourceCulture); }
        }

        public static string Common_Settings {
            get { return ResourceManager.GetString("Common_Settings", resourceCulture); }
        }

        public static string Common_TestConnectionFailed {
            get { return ResourceManager.GetString("Common_TestConnectionFailed", resourceCulture); }
        }

        public static string Common_Username {
            get { return ResourceManager.GetString("Common_Username", resourceCulture); }
        }

        public static string Common_Yes {
            get { return ResourceManager.GetString("Common_Yes", resourceCulture); }
        }

        public static string ConflictPartner_ConflictPartnerColumn {
            get { return ResourceManager.GetString("ConflictPartner_ConflictPartnerColumn", resourceCulture); }
        }

        public static string ConflictPartner_Text {
            get { return ResourceManager.GetString("ConflictPartner_Text", resourceCulture); }
        }

        public static string Current_certificates {
            get { return ResourceManager.GetString("Current_certificates", resourceCulture); }
        }

        public static string Delete {
            get { return ResourceManager.GetString("Delete", resourceCulture); }
        }

        public static string ElectronicIdControl_ElectronicId {
            get { return ResourceManager.GetString("ElectronicIdControl_ElectronicId", resourceCulture); }
        }

        public static string ElectronicIdControl_ElectronicIdentification {
            get { return ResourceManager.GetString("ElectronicIdControl_ElectronicIdentification", resourceCulture); }
        }

        public static string HERSearchMain_AddPartnerToLink {
            get { return ResourceManager.GetString("HERSearchMain_AddPartnerToLink", resourceCulture); }
        }

        public static string IntegrationAdapterWSInfo_PasswordWillBeGenerated {
            get { return ResourceManager.GetString("IntegrationAdapterWSInfo_PasswordWillBeGenerated", resourceCulture); }
        }

        public static string IntegrationAdapterWSInfo_UsernameWillBeGenerated {
            get { return ResourceManager.GetString("IntegrationAdapterWSInfo_UsernameWillBeGenerated", resourceCulture); }
        }

        public static string IntegrationDialog_AcceptInvalidSSN {
            get { return ResourceManager.GetString("IntegrationDialog_AcceptInvalidSSN", resourceCulture); }
        }

        public static string IntegrationDialog_AutoCreate {
            get { return ResourceManager.GetString("IntegrationDialog_AutoCreate", resourceCulture); }
        }

        public static string IntegrationDialog_ErrorHddAdaptersUsesSameFolder {
            get { return ResourceManager.GetString("IntegrationDialog_ErrorHddAdaptersUsesSameFolder", resourceCulture); }
        }

        public static string IntegrationDialog_ErrorNoOrgs {
            get { return ResourceManager.GetString("IntegrationDialog_ErrorNoOrgs", resourceCulture); }
        }

        public static string IntegrationDialog_ErrorNoRouting {
            get { return ResourceManager.GetString("IntegrationDialog_ErrorNoRouting", resourceCulture); }
        }

        public static string IntegrationDialog_Integration {
            get { return ResourceManager.GetString("IntegrationDialog_Integration", resourceCulture); }
        }

        public static string IntegrationDialog_MessagesFromIntegration {
            get { return ResourceManager.GetString("IntegrationDialog_MessagesFromIntegration", resourceCulture); }
        }

        public static string IntegrationDialog_MessagesToIntegration {
            get { return ResourceManager.GetString("IntegrationDialog_MessagesToIntegration", resourceCulture); }
        }

        public static string IntegrationDialog_OrganizationIntegrationOwner {
            get { return ResourceManager.GetString("IntegrationDialog_OrganizationIntegrationOwner", resourceCulture); }
        }

        public static string IntegrationDialog_OverrideEmailSubject {
            get { return ResourceManager.GetString("IntegrationDialog_OverrideEmailSubject", resourceCulture); }
        }

        public static string IntegrationDialog_OverrideSenderEMail {
            get { return ResourceManager.GetString("IntegrationDialog_OverrideSenderEMail", resourceCulture); }
        }

        public static string IntegrationDialog_UseAttachmentRules {
            get { return ResourceManager.GetString("IntegrationDialog_UseAttachmentRules", resourceCulture); }
        }

        public static string IntegrationListControl_SystemIntegrations {
            get { return ResourceManager.GetString("IntegrationListControl_SystemIntegrations", resourceCulture); }
        }

        public static string IntegrationMain_Integrations {
            get { return ResourceManager.GetString("IntegrationMain_Integrations", resourceCulture); }
        }

        public static string LeftFrame_ModuleName_Admin {
            get { return ResourceManager.GetString("LeftFrame_ModuleName_Admin", resourceCulture); }
        }

        public static string NotificationDWC_All {
            get { return ResourceManager.GetString("NotificationDWC_All", resourceCulture); }
        }

        public static string NotificationDWC_EmailOutserver {
            get { return ResourceManager.GetString("NotificationDWC_EmailOutserver", resourceCulture); }
        }

        public static string NotificationDWC_IncomingMessages {
            get { return ResourceManager.GetString("NotificationDWC_IncomingMessages", resourceCulture); }
        }

        public static string NotificationDWC_Integrations {
            get { return ResourceManager.GetString("NotificationDWC_Integrations", resourceCulture); }
        }

        public static string NotificationDWC_MessageTypes {
            get { return ResourceManager.GetString("NotificationDWC_MessageTypes", resourceCulture); }
        }

        public static string NotificationDWC_Organizations {
            get { return ResourceManager.GetString("NotificationDWC_Organizations", resourceCulture); }
        }

        public static string NotificationDWC_OutgoingMessages {
            get { return ResourceManager.GetString("NotificationDWC_OutgoingMessages", resourceCulture); }
        }

        public static string NotificationDWC_Recipients {
            get { return ResourceManager.GetString("NotificationDWC_Recipients", resourceCulture); }
        }

        public static string NotificationDWC_RuleType {
            get { return ResourceManager.GetString("NotificationDWC_RuleType", resourceCulture); }
        }

        public static string NotificationDetailsViewerControl_Info {
            get { return ResourceManager.GetString("NotificationDetailsViewerControl_Info", resourceCulture); }
        }

        public static string OrganizationDialog_EMail {
            get { return ResourceManager.GetString("OrganizationDialog_EMail", resourceCulture); }
        }

        public static string OrganizationDialog_HERLoginDetails {
            get { return ResourceManager.GetString("OrganizationDialog_HERLoginDetails", resourceCulture); }
        }

        public static string OrganizationDialog_NoPasswordError {
            get { return ResourceManager.GetString("OrganizationDialog_NoPasswordError", resourceCulture); }
        }

        public static string OrganizationDialog_NoUsernameError {
            get { return ResourceManager.GetString("OrganizationDialog_NoUsernameError", resourceCulture); }
        }

        public static string OrganizationDialog_Routing {
            get { return ResourceManager.GetString("OrganizationDialog_Routing", resourceCulture); }
        }

        public static string OrganizationListControl_Name {
            get { return ResourceManager.GetString("OrganizationListControl_Name", resourceCulture); }
        }

        public static string OrganizationListControl_RemoveOrg {
            get { return ResourceManager.GetString("OrganizationListControl_RemoveOrg", resourceCulture); }
        }

        public static string OrganizationListControl_RemoveOrgAreYouNuts {
            get { return ResourceManager.GetString("OrganizationListControl_RemoveOrgAreYouNuts", resourceCulture); }
        }

        public static string OrganizationListControl_RemoveOrgWithIntegrations {
            get { return ResourceManager.GetString("OrganizationListControl_RemoveOrgWithIntegrations", resourceCulture); }
        }

        public static string OrganizationListControl_RemoveOrgWithIntegrationsAreYouNuts {
            get { return ResourceManager.GetString("OrganizationListControl_RemoveOrgWithIntegrationsAreYouNuts", resourceCulture); }
        }

        public static string OrganizationListControl_RemoveOrgWithPartnerAgreement {
            get { return ResourceManager.GetString("OrganizationListControl_RemoveOrgWithPartnerAgreement", resourceCulture); }
        }

        public static string OrganizationMain_MyOrganizations {
            get { return ResourceManager.GetString("OrganizationMain_MyOrganizations", resourceCulture); }
        }

        public static string OutserverDetailsViewerControl_Info {
            get { return ResourceManager.GetString("OutserverDetailsViewerControl_Info", resourceCulture); }
        }

        public static string OutserverDialog_IsDefault {
            get { return ResourceManager.GetString("OutserverDialog_IsDefault", resourceCulture); }
        }

        public static string OutserverDialog_MustBeDefault {
            get { return ResourceManager.GetString("OutserverDialog_MustBeDefault", resourceCulture); }
        }

        public static string OutserverMain_Outservers {
            get { return ResourceManager.GetString("OutserverMain_Outservers", resourceCulture); }
        }

        public static string PSHdd_Folder {
            get { return ResourceManager.GetString("PSHdd_Folder", resourceCulture); }
        }

        public static string PSNoark_Port {
            get { return ResourceManager.GetString("PSNoark_Port", resourceCulture); }
        }

        public static string PSNoark_Server {
            get { return ResourceManager.GetString("PSNoark_Server", resourceCulture); }
        }

        public static string PSPOP3_Server {
            get { return ResourceManager.GetString("PSPOP3_Server", resourceCulture); }
        }

        public static string PSPOP3_Username {
            get { return ResourceManager.GetString("PSPOP3_Username", resourceCulture); }
        }

        public static string PSSMTP_Password {
            get { return ResourceManager.GetString("PSSMTP_Password", resourceCulture); }
        }

        public static string PSSMTP_Port {
            get { return ResourceManager.GetString("PSSMTP_Port", resourceCulture); }
        }

        public static string PSSMTP_Server {
            get { return ResourceManager.GetString("PSSMTP_Server", resourceCulture); }
        }

        public static string PSSMTP_Username {
            get { return ResourceManager.GetString("PSSMTP_Username", resourceCulture); }
        }

        public static string PartnerAgreementControl_AgreementType {
            get { return ResourceManager.GetString("PartnerAgreementControl_AgreementType", resourceCulture); }
        }

        public static string PartnerAgreementControl_Outserver {
            get { return ResourceManager.GetString("PartnerAgreementControl_Outserver", resourceCulture); }
        }

        public static string PartnerAgreementControl_UseDefaultOutserver {
            get { return ResourceManager.GetString("PartnerAgreementControl_UseDefaultOutserver", resourceCulture); }
        }

        public static string PartnerAgreementDialog_ErrorNoOrgs {
            get { return ResourceManager.GetString("PartnerAgreementDialog_ErrorNoOrgs", resourceCulture); }
        }

        public static string PartnerAgreementDialog_MessagesLabel {
            get { return ResourceManager.GetString("PartnerAgreementDialog_MessagesLabel", resourceCulture); }
        }

        public static string PartnerAgreementDialog_Overrides {
            get { return ResourceManager.GetString("PartnerAgreementDialog_Overrides", resourceCulture); }
        }

        public static string PartnerAgreementSymCryptControl_DoKeyTransformation {
            get { return ResourceManager.GetString("PartnerAgreementSymCryptControl_DoKeyTransformation", resourceCulture); }
        }

        public static string PartnerAgreementSymCryptControl_EncryptionType {
            get { return ResourceManager.GetString("PartnerAgreementSymCryptControl_EncryptionType", resourceCulture); }
        }

        public static string PartnerAgreementSymCryptControl_SymmetricKey {
            get { return ResourceManager.GetString("PartnerAgreementSymCryptControl_SymmetricKey", resourceCulture); }
        }

        public static string PartnerDialog_Address {
            get { return ResourceManager.GetString("PartnerDialog_Address", resourceCulture); }
        }

        public static string PartnerDialog_AutoCreated {
            get { return ResourceManager.GetString("PartnerDialog_AutoCreated", resourceCulture); }
        }

        public static string PartnerDialog_AutoUpdate {
            get { return ResourceManager.GetString("PartnerDialog_AutoUpdate", resourceCulture); }
        }

        public static string PartnerDialog_AutoUpdatePartner {
            get { return ResourceManager.GetString("PartnerDialog_AutoUpdatePartner", resourceCulture); }
        }

        public static string PartnerDialog_CantUpdateCheckHerId {
            get { return ResourceManager.GetString("PartnerDialog_CantUpdateCheckHerId", resourceCulture); }
        }

        public static string PartnerDialog_ConnectingNHN {
            get { return ResourceManager.GetString("PartnerDialog_ConnectingNHN", resourceCulture); }
        }

        public static string PartnerDialog_ContactInformation {
            get { return ResourceManager.GetString("PartnerDialog_ContactInformation", resourceCulture); }
        }

        public static string PartnerDialog_ContactPerson {
            get { return ResourceManager.GetString("PartnerDialog_ContactPerson", resourceCulture); }
        }

        public static string PartnerDialog_County {
            get { return ResourceManager.GetString("PartnerDialog_County", resourceCulture); }
        }

        public static string PartnerDialog_Created {
            get { return ResourceManager.GetString("PartnerDialog_Created", resourceCulture); }
        }

        public static string PartnerDialog_DifferentBy {
            get { return ResourceManager.GetString("PartnerDialog_DifferentBy", resourceCulture); }
        }

        public static string PartnerDialog_EMail {
            get { return ResourceManager.GetString("PartnerDialog_EMail", resourceCulture); }
        }

        public static string PartnerDialog_EnterUniqueEmail {
            get { return ResourceManager.GetString("PartnerDialog_EnterUniqueEmail", resourceCulture); }
        }

        public static string PartnerDialog_LastUpdated {
            get { return ResourceManager.GetString("PartnerDialog_LastUpdated", resourceCulture); }
        }

        public static string PartnerDialog_Name {
            get { return ResourceManager.GetString("PartnerDialog_Name", resourceCulture); }
        }

        public static string PartnerDialog_Notes {
            get { return ResourceManager.GetString("PartnerDialog_Notes", resourceCulture); }
        }

        public static string PartnerDialog_PartnerAgreements {
            get { return ResourceManager.GetString("PartnerDialog_PartnerAgreements", resourceCulture); }
        }

        public static string PartnerDialog_PartnerExtendedInformation {
            get { return ResourceManager.GetString("PartnerDialog_PartnerExtendedInformation", resourceCulture); }
        }

        public static string PartnerDialog_PartnerHasNoHerId {
            get { return ResourceManager.GetString("PartnerDialog_PartnerHasNoHerId", resourceCulture); }
        }

        public static string PartnerDialog_PartnerHasWrongFormatHerId {
            get { return ResourceManager.GetString("PartnerDialog_PartnerHasWrongFormatHerId", resourceCulture); }
        }

        public static string PartnerDialog_PartnerIsTheSameAsNhn {
            get { return ResourceManager.GetString("PartnerDialog_PartnerIsTheSameAsNhn", resourceCulture); }
        }

        public static string PartnerDialog_PartnerNotFoundOnNHN {
            get { return ResourceManager.GetString("PartnerDialog_PartnerNotFoundOnNHN", resourceCulture); }
        }

        public static string PartnerDialog_PertnerUpdated {
            get { return ResourceManager.GetString("PartnerDialog_PertnerUpdated", resourceCulture); }
        }

        public static string PartnerDialog_Phone {
            get { return ResourceManager.GetString("PartnerDialog_Phone", resourceCulture); }
        }

        public static string PartnerDialog_Telefax {
            get { return ResourceManager.GetString("PartnerDialog_Telefax", resourceCulture); }
        }

        public static string PartnerDialog_Zip {
            get { return ResourceManager.GetString("PartnerDialog_Zip", resourceCulture); }
        }

        public static string PartnerMain_AutoCreated {
            get { return ResourceManager.GetString("PartnerMain_AutoCreated", resourceCulture); }
        }

        public static string PartnerMain_EMail {
            get { return ResourceManager.GetString("PartnerMain_EMail", resourceCulture); }
        }

        public static string PartnerMain_Name {
            get { return ResourceManager.GetString("PartnerMain_Name", resourceCulture); }
        }

        public static string Planned_certificates {
            get { return ResourceManager.GetString("Planned_certificates", resourceCulture); }
        }

        public static string PostboxDetailsViewerControl_Info {
            get { return ResourceManager.GetString("PostboxDetailsViewerControl_Info", resourceCulture); }
        }

        public static string PostboxDialog_AutoCreate {
            get { return ResourceManager.GetString("PostboxDialog_AutoCreate", resourceCulture); }
        }

        public static string PostboxDialog_NotValidPostBox {
            get { return ResourceManager.GetString("PostboxDialog_NotValidPostBox", resourceCulture); }
        }

        public static string PostboxMain_Postboxes {
            get { return ResourceManager.GetString("PostboxMain_Postboxes", resourceCulture); }
        }

        public static string ProtocolSettingsBupdata_BupInstitutionId {
            get { return ResourceManager.GetString("ProtocolSettingsBupdata_BupInstitutionId", resourceCulture); }
        }

        public static string ProtocolSettingsControl_Protocol {
            get { return ResourceManager.GetString("ProtocolSettingsControl_Protocol", resourceCulture); }
        }

        public static string ProtocolSettingsHdd_MessageType {
            get { return ResourceManager.GetString("ProtocolSettingsHdd_MessageType", resourceCulture); }
        }

        public static string ProtocolSettingsHdd_OverrideMessageType {
            get { return ResourceManager.GetString("ProtocolSettingsHdd_OverrideMessageType", resourceCulture); }
        }

        public static string ProtocolSettingsWebservices_EnterUniqueUserName {
            get { return ResourceManager.GetString("ProtocolSettingsWebservices_EnterUniqueUserName", resourceCulture); }
        }

        public static string RootCertificateListControl_PreDefined {
            get { return ResourceManager.GetString("RootCertificateListControl_PreDefined", resourceCulture); }
        }

        public static string RootCertificateListControl_RemoveRootCertificate {
            get { return ResourceManager.GetString("RootCertificateListControl_RemoveRootCertificate", resourceCulture); }
        }

        public static string RootCertificateListControl_RemoveRootCertificateAreYouNuts {
            get { return ResourceManager.GetString("RootCertificateListControl_RemoveRootCertificateAreYouNuts", resourceCulture); }
        }

        public static string RoutingControl_OrgDefaultRouting {
            get { return ResourceManager.GetString("RoutingControl_OrgDefaultRouting", resourceCulture); }
        }

        public static string SmsLinkControl_EnableProxy {
            get { return ResourceManager.GetString("SmsLinkControl_EnableProxy", resourceCulture); }
        }

        public static string SmsLinkControl_Host {
            get { return ResourceManager.GetString("SmsLinkControl_Host", resourceCulture); }
        }

        public static string SmsLinkControl_Port {
            get { return ResourceManager.GetString("SmsLinkControl_Port", resourceCulture); }
        }

        public static string SmsLinkControl_ProxyHost {
            get { return ResourceManager.GetString("SmsLinkControl_ProxyHost", resourceCulture); }
        }

        public static string SmsLinkControl_ProxyPort {
            get { return ResourceManager.GetString("SmsLinkControl_ProxyPort", resourceCulture); }
        }

        public static string SmsLinkControl_Timeout {
            get { return ResourceManager.GetString("SmsLinkControl_Timeout", resourceCulture); }
        }

        public static string SmsProviderAirtouch_ConnectTimeoutSeconds {
            get { return ResourceManager.GetString("SmsProviderAirtouch_ConnectTimeoutSeconds", resourceCulture); }
        }

        public static string SmsProviderAirtouch_EnableProxy {
            get { return ResourceManager.GetString("SmsProviderAirtouch_EnableProxy", resourceCulture); }
        }

        public static string SmsProviderAirtouch_PrimaryGateway {
            get { return ResourceManager.GetString("SmsProviderAirtouch_PrimaryGateway", resourceCulture); }
        }

        public static string SmsProviderAirtouch_ProxyHost {
            get { return ResourceManager.GetString("SmsProviderAirtouch_ProxyHost", resourceCulture); }
        }

        public static string SmsProviderAirtouch_ProxyPort {
            get { return ResourceManager.GetString("SmsProviderAirtouch_ProxyPort", resourceCulture); }
        }

        public static string SmsProviderAirtouch_ProxyUsername {
            get { return ResourceManager.GetString("SmsProviderAirtouch_ProxyUsername", resourceCulture); }
        }

        public static string SmsProviderAirtouch_ReceiptPort {
            get { return ResourceManager.GetString("SmsProviderAirtouch_ReceiptPort", resourceCulture); }
        }

        public static string SmsProviderAirtouch_RequestReceipt {
            get { return ResourceManager.GetString("SmsProviderAirtouch_RequestReceipt", resourceCulture); }
        }

        public static string SmsProviderAirtouch_Username {
            get { return ResourceManager.GetString("SmsProviderAirtouch_Username", resourceCulture); }
        }

        public static string SmsProviderControl_UseSms {
            get { return ResourceManager.GetString("SmsProviderControl_UseSms", resourceCulture); }
        }

        public static string SmsProviderPSWinCom_ConnectTimeoutSeconds {
            get { return ResourceManager.GetString("SmsProviderPSWinCom_ConnectTimeoutSeconds", resourceCulture); }
        }

        public static string SmsProviderPSWinCom_EnableProxy {
            get { return ResourceManager.GetString("SmsProviderPSWinCom_EnableProxy", resourceCulture); }
        }

        public static string SmsProviderPSWinCom_PrimaryGateway {
            get { return ResourceManager.GetString("SmsProviderPSWinCom_PrimaryGateway", resourceCulture); }
        }

        public static string SmsProviderPSWinCom_ProxyHost {
            get { return ResourceManager.GetString("SmsProviderPSWinCom_ProxyHost", resourceCulture); }
        }

        public static string SmsProviderPSWinCom_ProxyPort {
            get { return ResourceManager.GetString("SmsProviderPSWinCom_ProxyPort", resourceCulture); }
        }

        public static string SmsProviderPSWinCom_ProxyUsername {
            get { return ResourceManager.GetString("SmsProviderPSWinCom_ProxyUsername", resourceCulture); }
        }

        public static string SmsProviderPSWinCom_ReceiptPort {
            get { return ResourceManager.GetString("SmsProviderPSWinCom_ReceiptPort", resourceCulture); }
        }

        public static string SmsProviderPSWinCom_RequestReceipt {
            get { return ResourceManager.GetString("SmsProviderPSWinCom_RequestReceipt", resourceCulture); }
        }

        public static string SmsProviderPSWinCom_SecondaryGateway {
            get { return ResourceManager.GetString("SmsProviderPSWinCom_SecondaryGateway", resourceCulture); }
        }

        public static string SmsProviderPSWinCom_Username {
            get { return ResourceManager.GetString("SmsProviderPSWinCom_Username", resourceCulture); }
        }

        public static string SmsProviderTestConnectionDialog_FormatError {
            get { return ResourceManager.GetString("SmsProviderTestConnectionDialog_FormatError", resourceCulture); }
        }

        public static string SmsProviderTestConnectionDialog_SmsSentTo {
            get { return ResourceManager.GetString("SmsProviderTestConnectionDialog_SmsSentTo", resourceCulture); }
        }

        public static string SmsProviderTestConnectionDialog_TestConnectionFailed {
            get { return ResourceManager.GetString("SmsProviderTestConnectionDialog_TestConnectionFailed", resourceCulture); }
        }

        public static string User_AccessIntegration {
            get { return ResourceManager.GetString("User_AccessIntegration", resourceCulture); }
        }

        public static string User_Administrator {
            get { return ResourceManager.GetString("User_Administrator", resourceCulture); }
        }

        public static string User_DeleteUser {
            get { return ResourceManager.GetString("User_DeleteUser", resourceCulture); }
        }

        public static string User_DeleteUserSure {
            get { return ResourceManager.GetString("User_DeleteUserSure", resourceCulture); }
        }

        public static string User_Firstname {
            get { return ResourceManager.GetString("User_Firstname", resourceCulture); }
        }

        public static string User_Lastname {
            get { return ResourceManager.GetString("User_Lastname", resourceCulture); }
        }

        public static string User_MustHavePassword {
            get { return ResourceManager.GetString("User_MustHavePassword", resourceCulture); }
        }

        public static string User_NeedAdministrator {
            get { return ResourceManager.GetString("User_NeedAdministrator", resourceCulture); }
        }

        public static string User_User {
            get { return ResourceManager.GetString("User_User", resourceCulture); }
        }

        public static string User_Username {
            get { return ResourceManager.GetString("User_Username", resourceCulture); }
        }

        public static string User_UsernameExists {
            get { return ResourceManager.GetString("User_UsernameExists", resourceCulture); }
        }

        public static string Users_Users {
            get { return ResourceManager.GetString("Users_Users", resourceCulture); }
        }

        public static string integrationListControl_RemoveIntegration {
            get { return ResourceManager.GetString("integrationListControl_RemoveIntegration", resourceCulture); }
        }

        public static string integrationListControl_RemoveIntegrationAreYouNuts {
            get { return ResourceManager.GetString("integrationListControl_RemoveIntegrationAreYouNuts", resourceCulture); }
        }

        public static string outserverListControl_RemoveDefaultOutserverNotAllowed {
            get { return ResourceManager.GetString("outserverListControl_RemoveDefaultOutserverNotAllowed", resourceCulture); }
        }

        public static string outserverListControl_RemoveOutserver {
            get { return ResourceManager.GetString("outserverListControl_RemoveOutserver", resourceCulture); }
        }

        public static string outserverListControl_RemoveOutserverAreYouNuts {
            get { return ResourceManager.GetString("outserverListControl_RemoveOutserverAreYouNuts", resourceCulture); }
        }

        public static string partnerAgreementDialog_CpaidNotUnique {
            get { return ResourceManager.GetString("partnerAgreementDialog_CpaidNotUnique", resourceCulture); }
        }

        public static string partnerAgreementDialog_OnlyOneNotEbxml {
            get { return ResourceManager.GetString("partnerAgreementDialog_OnlyOneNotEbxml", resourceCulture); }
        }

        public static string partnerAgreementEbxmlDialog_CPAId {
            get { return ResourceManager.GetString("partnerAgreementEbxmlDialog_CPAId", resourceCulture); }
        }

        public static string partnerAgreementEbxmlDialog_Template {
            get { return ResourceManager.GetString("partnerAgreementEbxmlDialog_Template", resourceCulture); }
        }

        public static string partnerListControl_PartnerHasRoutings {
            get { return ResourceManager.GetString("partnerListControl_PartnerHasRoutings", resourceCulture); }
        }

        public static string partnerListControl_RemovePartner {
            get { return ResourceManager.GetString("partnerListControl_RemovePartner", resourceCulture); }
        }

        public static string partnerListControl_RemovePartnerAreYouNuts {
            get { return ResourceManager.GetString("partnerListControl_RemovePartnerAreYouNuts", resourceCulture); }
        }

        public static string partnerListControl_RemovePartnerPAWithMoreThanOneOrg {
            get { return ResourceManager.GetString("partnerListControl_RemovePartnerPAWithMoreThanOneOrg", resourceCulture); }
        }

        public static string postboxListControl_PostboxUsedInRouting {
            get { return ResourceManager.GetString("postboxListControl_PostboxUsedInRouting", resourceCulture); }
        }

        public static string postboxListControl_RemovePostbox {
            get { return ResourceManager.GetString("postboxListControl_RemovePostbox", resourceCulture); }
        }

        public static string postboxListControl_RemovePostboxAreYouNuts {
            get { return ResourceManager.GetString("postboxListControl_RemovePostboxAreYouNuts", resourceCulture); }
        }
    }
}
