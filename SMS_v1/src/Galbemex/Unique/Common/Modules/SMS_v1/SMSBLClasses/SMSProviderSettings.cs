/*
 * Abstract base for per-provider SMS settings. Each subclass reports its provider type, and all
 * share an EnableSMS flag that raises a change notification only when its value changes. KnownType
 * allows SMSLinkSettings to be carried where this base type is declared.
 */
using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses
{
    [KnownType(typeof(SMSLinkSettings))]
    [Serializable]
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/common/")]
    public abstract class SMSProviderSettings : NotifyPropertyChangedBase
    {
        public abstract enumSMSProviderType ProviderType { get; }

        /// <summary>
        /// Protected so subclasses can expose the same flag under another name, as
        /// SMSLinkSettings.UseSMSLink does.
        /// </summary>
        protected bool __enableSMS = false;

        [DataMember]
        public bool EnableSMS 
        {
            get
            {
                return __enableSMS;
            }
            set
            {
                if (__enableSMS != value)
                {
                    __enableSMS = value;
                    NotifyPropertyChanged("EnableSMS");
                }
            }
        }

        protected SMSProviderSettings() {}
    }
}
