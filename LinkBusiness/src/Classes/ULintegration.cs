/*
 * Describes one integration endpoint as a data contract, adding an organisation id and name, in
 * and out adapter settings, a schedule, routing, attachment settings, SMS provider settings and
 * auto login values to the fields inherited from ULintegrationBase. It presents itself to the rest
 * of the program through IInputEndpoint, where InSetting is the endpoint's adapter and
 * IntegrationId its id, and through IUniqueId. Setters raise change notifications only on real
 * changes. The adapters, schedule and attachment list are created on first read, while Routing and
 * SMSProviderSettings stay null until they are assigned. IDataErrorInfo returns per-field messages
 * for Name, EmailAddress and EmailSubject.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Collections.ObjectModel;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Serialization;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using ASetting = Galbemex.Samhandling.Link.LinkBusiness.Classes.ULadapter;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    #region ULintegration
    /// <summary>
    /// KnownType lets the data contract serializer accept instances of the two listed SMS settings
    /// types anywhere in this object graph.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.linkservice.example/samhandling/link/")]
    [KnownType(typeof(ULSMSProviderSettingsPsWinCom)), KnownType(typeof(ULSMSProviderSettingsAirtouch))]
    public class ULintegration : ULintegrationBase, IInputEndpoint, IDataErrorInfo, IUniqueId
    {
        private int __orgId;
        private String __orgName;

        private ObservableCollection<AttachmentSetting> _attachmentSettingsList;
        private ASetting __inSetting = null;
        private ASetting __outSetting = null;
        private ScheduleEntry scheduleEntry = null;
        private Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSProviderSettings __smsProviderSettings;
        private string __autoUsername;
        private string __autoPassword;

        #region public properties
        [DataMember]
        public int OrgId
        {
            get { return __orgId; }
            set
            {
                if (__orgId != value)
                {
                    __orgId = value;
                    this.NotifyPropertyChanged("OrgId");
                }
            }
        }

        [DataMember]
        public String OrgName
        {
            get { return __orgName; }

            set
            {
                if (__orgName != value)
                {
                    __orgName = value;
                    NotifyPropertyChanged("OrgName");
                }
            }
        }

        /// <summary>
        /// Explicit interface member: the endpoint name is simply the inherited Name.
        /// </summary>
        string IInputEndpoint.InputEndpointName
        {
            get { return Name; }
        }

        #region bool EnableAttachments

        /// <summary>
        /// This auto-property raises no change notification. ULpostbox, by contrast, always reports
        /// false.
        /// </summary>
        [DataMember]
        public bool EnableAttachments { get; set; }
        #endregion

        #region ObservableCollection<AttachmentSetting> AttachmentSettingsList

        [DataMember]
        public ObservableCollection<AttachmentSetting> AttachmentSettingsList
        {
            get
            {
                // The list is created on first read, so callers can add entries directly. A null
                // assigned through the setter is replaced by a new empty list at the next read.
                if (_attachmentSettingsList == null)
                {
                    _attachmentSettingsList = new ObservableCollection<AttachmentSetting>();
                }
                return _attachmentSettingsList;
            }

            set
            {
                _attachmentSettingsList = value;
            }
        }
        #endregion

        [DataMember]
        public ASetting InSetting
        {
            get 
            {
                // Created on first read, so readers never get null. The data contract serializer
                // does not run constructors, so this getter also covers a deserialized object
                // whose payload lacked the member.
                if (__inSetting == null)
                {
                    __inSetting = new ASetting();
                }
                return __inSetting; 
            }
            set 
            {
                if (__inSetting != value)
                {
                    __inSetting = value;
                    NotifyPropertyChanged("InSetting");
                }
            }
        }

        [DataMember]
        public ASetting OutSetting
        {
            get 
            {
                // Same lazy pattern as InSetting; the in and out adapters are separate instances.
                if (__outSetting == null)
                {
                    __outSetting = new ASetting();
                }

                return __outSetting; 
            }
            set 
            {
                if (__outSetting != value)
                {
                    __outSetting = value;
                    NotifyPropertyChanged("OutSetting");
                }
            }
        }
        [DataMember]
        public ScheduleEntry ScheduleEntry
        {
            get
            {
                if (scheduleEntry == null)
                {
                    scheduleEntry = new ScheduleEntry();

                }
                return scheduleEntry;
            }
            set
            {
                if (scheduleEntry != value)
                {
                    scheduleEntry = value;
                    NotifyPropertyChanged("ScheduleEntry");
                }
            }
        }

        [DataMember]
        public int ScheduleId
        {
            get
            {
                // Reading the id goes through the ScheduleEntry getter, so even a read creates an
                // empty ScheduleEntry when none exists.
                return this.ScheduleEntry.ScheduleId;
            }
            set
            {
                // The setter writes into the current entry instead of replacing it and reports
                // ScheduleId as the changed property. Both members are serialized, and in the
                // serializer's default alphabetical order ScheduleEntry is read before ScheduleId,
                // so the separately sent id is applied to that entry afterwards.
                if (this.ScheduleEntry.ScheduleId != value)
                {
                    this.ScheduleEntry.ScheduleId = value;
                    base.NotifyPropertyChanged("ScheduleId");
                }
            }
        }

        /// <summary>
        ///     Detaljert routing info: f.eks. hvilken inngang sendes opplysninger til dersom
        ///     en sending feiler osv
        /// </summary>
        [DataMember]
        public ULrouting Routing { get; set; }

        /// <summary>
        /// IInputEndpoint consumers see only the in adapter, never OutSetting.
        /// </summary>
        ASetting IInputEndpoint.Adapter
        {
            get {  return InSetting; }
        }

        [DataMember]
        public SMSProviderSettings SMSProviderSettings
        {
            get 
            { 
                // This value is not created on demand; it stays null until assigned, a case
                // UseSMSProvider allows for.
                return __smsProviderSettings; 
            }

            set 
            {
                if (__smsProviderSettings != value)
                {
                    __smsProviderSettings = value;
                    this.NotifyPropertyChanged("SMSProviderSettings");
                }
            }
        }

        /// <summary>
        ///     Flag to indicate if the link should attempt to send the E-Form
        ///     message as SMS in addition to normal channels to try to get the
        ///     recipient to react faster.
        ///     
        ///     This reports true if settings exist and sms is enabled.
        /// </summary>
        public bool UseSMSProvider
        {
            get
            {
                // Null settings give false instead of throwing, and settings that are present with
                // EnableSMS false also give false. It is not a DataMember, so it is recomputed
                // from the settings rather than sent.
                return __smsProviderSettings!= null && __smsProviderSettings.EnableSMS;
            }
        }

        #region string AutoUsername

        [DataMember]
        public string AutoUsername
        {
            get { return __autoUsername; }

            set
            {
                if (__autoUsername != value)
                {
                    __autoUsername = value;
                    this.NotifyPropertyChanged("AutoUsername");
                }
            }
        }

        #endregion

        #region string AutoPassword

        [DataMember]
        public string AutoPassword
        {
            get { return __autoPassword; }

            set
            {
                if (__autoPassword != value)
                {
                    __autoPassword = value;
                    this.NotifyPropertyChanged("AutoPassword");
                }
            }
        }
        #endregion

        #endregion public properties

        #region IInputEndpoint Members

        int IInputEndpoint.InputEndpointId
        {
            // The endpoint id is the integration id, and InputEndpointType below is fixed to
            // Integration so callers can tell this endpoint from a ULpostbox.
            get { return IntegrationId; }
        }

        enumInputEndpointType IInputEndpoint.InputEndpointType
        {
            get { return enumInputEndpointType.Integration; }
        }

        #endregion IInputEndpoint Members

        #region IDataErrorInfo members
        public string Error
        {
            // Always null: there is no object-level error, only the per-field messages from the
            // indexer.
            get { return null; }
        }

        [DoNotAutoTestMe]
        public string this[string columnName]
        {
            get
            {
                string result = null;

                // A null result means the field is valid. Any column not listed, OrgName included,
                // returns null.
                switch (columnName)
                {
                    case "Name":
                        // ?? runs the length check only when the empty check returns null. So an
                        // empty Name reports only the empty-value message, and a non-empty Name is
                        // then checked against DataCommon.DefaultColumnLengthNvarchar255Unicode.
                        result = ValidationHelper.StringNullOrEmpty(Name)
                            ?? ValidationHelper.StringMaxLength(Name, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "EmailAddress":
                        // Only the email format check applies here; there is no separate empty or
                        // length check.
                        result = ValidationHelper.ValidEMail(EmailAddress);
                        break;
                    case "EmailSubject":
                        result = ValidationHelper.StringNullOrEmpty(EmailSubject)
                            ?? ValidationHelper.StringMaxLength(EmailSubject, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                }

                return result;
            }
        }
        #endregion IDataErrorInfo members

        #region IUniqueId Members

        int IUniqueId.UniqueId
        {
            // Same value as IntegrationId, which is also what IInputEndpoint reports as the
            // endpoint id.
            get { return IntegrationId; }
        }

        #endregion
    }
    #endregion ULintegration
}
