/*
 * Describes a postbox input endpoint as a data contract: an id, a name, one adapter setting, a
 * schedule and a flag for creating a partner from incoming traffic. Through IInputEndpoint it
 * offers the same shape as ULintegration, but with the Postbox type, a single adapter and
 * attachments always turned off. Setters raise change notifications only on real changes, and the
 * adapter and schedule are created on first read. IDataErrorInfo validates only Name.
 */
using System;
using System.Xml;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Collections.ObjectModel;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Transactions;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using WindowsService_v1 = Galbemex.Unique.Common.Modules.WindowsService_v1;
using DoNotAutoTestMe = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DoNotAutoTestMeAttribute;

using ASetting = Galbemex.Samhandling.Link.LinkBusiness.Classes.ULadapter;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    #region ULpostbox

    [Serializable]
    [DataContract(Namespace = "http://schemas.linkservice.example/samhandling/link/")]
    public class ULpostbox : CommonTools_v1.NotifyPropertyChangedBase, IInputEndpoint, IDataErrorInfo, IUniqueId
    {
        private int __postboxId;
        private String __name;
        private ASetting __setting = null;
        private WindowsService_v1.WindowsServiceBLClasses.ScheduleEntry __scheduleEntry = null;
        private bool __createPartnerByIncoming;
        #region public properties

        [DataMember]
        public int PostboxId
        {
            get { return __postboxId; }
            set 
            {
                if (__postboxId != value)
                {
                    __postboxId = value;
                    this.NotifyPropertyChanged("PostboxId");     
                }
            }
        }

        [DataMember]
        public string Name
        {
            get { return __name; }
            set
            {
                if (__name != value)
                {
                    __name = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }

        string IInputEndpoint.InputEndpointName
        {
            get { return Name; }
        }

        [DataMember]
        public ASetting Adapter
        {
            get 
            {
                // Created on first read, so readers of Adapter never get null. This also holds
                // after deserialization, which does not run constructors.
                if (__setting == null)
                {
                    __setting = new ASetting();
                }
                return __setting; 
                
            }
            set 
            {
                if (__setting != value)
                {
                    __setting = value;
                    NotifyPropertyChanged("Setting");
                }
            }


        }

        int IInputEndpoint.InputEndpointId
        {
            // The endpoint id is PostboxId, and InputEndpointType below is fixed to Postbox,
            // unlike ULintegration, which reports Integration.
            get { return PostboxId; }
        }

        enumInputEndpointType IInputEndpoint.InputEndpointType
        {
            get { return enumInputEndpointType.Postbox; }
        }


        /// <summary>
        /// Fixed to false and not a DataMember, so it is neither stored nor sent, and a postbox
        /// never offers attachments.
        /// </summary>
        public bool EnableAttachments
        {
            get { return false; }
        }

        public ObservableCollection<AttachmentSetting> AttachmentSettingsList
        {
            // Returns null rather than an empty list. Code that reads attachment settings from any
            // endpoint must check for null or test EnableAttachments first.
            get { return null; }
        }

        [DataMember]
        public WindowsService_v1.WindowsServiceBLClasses.ScheduleEntry ScheduleEntry
        {
            get
            {
                if (__scheduleEntry == null)
                {
                    __scheduleEntry = new WindowsService_v1.WindowsServiceBLClasses.ScheduleEntry();

                }
                return __scheduleEntry;
            }
            set
            {
                if (__scheduleEntry != value)
                {
                    __scheduleEntry = value;
                    NotifyPropertyChanged("ScheduleEntry");
                }
            }
        }

        [DataMember]
        public int ScheduleId
        {
            get
            {
                // Reading the id goes through the lazy getter, so even a read creates an empty
                // ScheduleEntry when none exists.
                return this.ScheduleEntry.ScheduleId;
            }
            set
            {
                // The setter updates the existing entry in place and reports ScheduleId as
                // changed. In the serializer's default alphabetical member order, ScheduleEntry is
                // read first and this id is applied to it afterwards.
                if (this.ScheduleEntry.ScheduleId != value)
                {
                    this.ScheduleEntry.ScheduleId = value;
                    base.NotifyPropertyChanged("ScheduleId");
                }
            }
        }

        [DataMember]
        public bool CreatePartnerByIncoming
        {
            get { return __createPartnerByIncoming; }
            set
            {
                if (__createPartnerByIncoming != value)
                {
                    __createPartnerByIncoming = value;
                    this.NotifyPropertyChanged("CreatePartnerByIncoming");
                }
            }
        }

        #endregion public properties

        #region IDataErrorInfo members
        public string Error
        {
            get { return null; }
        }

        [DoNotAutoTestMe]
        public string this[string columnName]
        {
            get
            {
                string result = null;

                // Any other column name, ScheduleId included, yields null, which means valid.
                switch (columnName)
                {
                    case "Name":
                        // Reads the backing field, which holds the same value as Name. The length
                        // check runs only when the empty check returns null, so an empty name
                        // yields only the empty-value message.
                        result = CommonTools_v1.ValidationHelper.StringNullOrEmpty(__name)
                            ?? CommonTools_v1.ValidationHelper.StringMaxLength(__name, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                }

                return result;
            }
        }
        #endregion IDataErrorInfo members

        #region IUniqueId Members

        int IUniqueId.UniqueId
        {
            // Same value as PostboxId, which is also the IInputEndpoint id.
            get { return __postboxId; }
        }

        #endregion
    }
    #endregion ULpostbox

}
