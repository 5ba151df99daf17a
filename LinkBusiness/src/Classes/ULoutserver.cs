/*
 * A bindable out-server record holding an ID, a name, a default flag and an adapter, with change
 * notifications on its setters. IDataErrorInfo checks only Name, and the explicit IUniqueId member
 * exposes OutserverId as the object's unique ID.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/"), Serializable]
    public class ULoutserver : NotifyPropertyChangedBase, IDataErrorInfo, IUniqueId
    {
        private int __outserverId;
        [DataMember]
        public int OutserverId
        {
            get
            {
                return __outserverId;
            }
            set
            {
                if (__outserverId != value)
                {
                    __outserverId = value;
                    NotifyPropertyChanged("OutserverId");
                }
            }
        }

        private string __name;
        [DataMember]
        public string Name
        {
            get
            {
                return __name;
            }
            set
            {
                if (__name != value)
                {
                    __name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        private bool __is_default_outserver;
        [DataMember]
        public bool IsDefaultOutserver
        {
            get
            {
                return __is_default_outserver;
            }
            set
            {
                if (__is_default_outserver != value)
                {
                    __is_default_outserver = value;
                    NotifyPropertyChanged("IsDefaultOutserver");
                }
            }
        }

        /// <summary>
        /// The getter creates a ULadapter when none is set, so Adapter never returns null. Setting
        /// it to null and reading it again yields a fresh, empty adapter.
        /// </summary>
        private ULadapter __setting;
        [DataMember]
        public ULadapter Adapter
        {
            get
            {
                if (__setting == null)
                    __setting = new ULadapter();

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

        /// <summary>
        /// Always null, so the object as a whole never reports an error, only single columns do.
        /// </summary>
        public string Error => null;

        /// <summary>
        /// Only "Name" is validated. The empty check runs first, and ?? passes the max-length
        /// check's message only when the name is not empty, so at most one message comes back. Any
        /// other column name returns null.
        /// </summary>
        [DoNotAutoTestMe]
        public string this[string columnName] => columnName switch
                                                 {
                                                     "Name" => ValidationHelper.StringNullOrEmpty(__name) ?? ValidationHelper.StringMaxLength(__name, DataCommon.DefaultColumnLengthNvarchar255Unicode),
                                                     _      => null,
                };

        /// <summary>
        /// This is an explicit interface member, so it can be reached only through an IUniqueId
        /// reference. It returns the same value as OutserverId.
        /// </summary>
        int IUniqueId.UniqueId                                                                           => __outserverId;
    }
}
