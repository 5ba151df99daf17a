/*
 * Connection settings for the SmsLink provider: host and port, credentials, optional proxy with
 * its own credentials, and a timeout. Each setter stores a value and raises a property-change
 * notification only when the value differs. The IDataErrorInfo indexer validates one named
 * property on demand. The enable flag lives in the base class and is exposed here a second time as
 * UseSMSLink.
 */
using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses
{
    [Serializable]
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/common/")]
    public class SMSLinkSettings : SMSProviderSettings, IDataErrorInfo
    {
        /// <summary>
        /// Credentials start null, so a new instance fails the Username and Password checks until
        /// they are filled. Host, port, proxy and timeout start with usable defaults.
        /// </summary>
        private string __username = null;
        private string __password = null;

        private string __host = "sms-gateway.example";
        private int __port = 5700;
        private bool __useProxy = true;
        private string __proxyHost = "203.0.113.10";
        private Nullable<int> __proxyPort = 8080;
        private string __proxyUsername = null;
        private string __proxyPassword = null;
        private int __timeoutSeconds = 30;

        /// <summary>
        /// Fixed per subclass, so callers can tell which provider a settings object configures.
        /// </summary>
        public override enumSMSProviderType ProviderType 
        {
            get { return enumSMSProviderType.SmsLink; }
        }

        /// <summary>
        /// Shares the __enableSMS field with the base EnableSMS property. Setting either one
        /// changes both, but only the name of the property actually set is raised in the
        /// notification.
        /// </summary>
        [DataMember]
        public bool UseSMSLink
        {
            get
            {
                return __enableSMS;
            }
            set
            {
                // String, int and Nullable<int> comparisons here are by value. Assigning an equal
                // value raises no notification, and the same holds in every setter below.
                if(__enableSMS != value)
                {
                    __enableSMS = value;
                    NotifyPropertyChanged("UseSMSLink");
                }
            }
        }

        [DataMember]
        public string Host
        {
            get
            {
                return __host;
            }
            set
            {
                if (__host != value)
                {
                    __host = value;
                    NotifyPropertyChanged("Host");
                }
            }
        }
        [DataMember]
        public int Port
        {
            get
            {
                return __port;
            }
            set
            {
                if (__port != value)
                {
                    __port = value;
                    NotifyPropertyChanged("Port");
                }
            }
        }

        [DataMember]
        public string Username
        {
            get
            {
                return __username;
            }
            set
            {
                if (__username != value)
                {
                    __username = value;
                    NotifyPropertyChanged("Username");
                }
            }
        }

        [DataMember]
        public string Password
        {
            get
            {
                return __password;
            }
            set
            {
                if (__password != value)
                {
                    __password = value;
                    NotifyPropertyChanged("Password");
                }
            }
        }

        [DataMember]
        public bool UseProxy { 
            get
            {
                return __useProxy;
            }
            set
            {
                if(__useProxy != value)
                {
                    __useProxy = value;
                    NotifyPropertyChanged("UseProxy");
                }
            }
        }

        [DataMember]
        public string ProxyHost
        {
            get
            {
                return __proxyHost;
            }
            set
            {
                if (__proxyHost != value)
                {
                    __proxyHost = value;
                    NotifyPropertyChanged("ProxyHost");
                }
            }
        }

        /// <summary>
        /// Nullable so the proxy port can be left unset. The field default is 8080.
        /// </summary>
        [DataMember]
        public Nullable<int> ProxyPort
        {
            get
            {
                return __proxyPort;
            }
            set
            {
                if (__proxyPort != value)
                {
                    __proxyPort = value;
                    NotifyPropertyChanged("ProxyPort");
                }
            }
        }

        [DataMember]
        public string ProxyUsername
        {
            get
            {
                return __proxyUsername;
            }
            set
            {
                if(__proxyUsername != value)
                {
                    __proxyUsername = value;
                    NotifyPropertyChanged("ProxyUsername");
                }
            }
        }

        [DataMember]
        public string ProxyPassword
        {
            get
            {
                return __proxyPassword;
            }
            set
            {
                if (__proxyPassword != value)
                {
                    __proxyPassword = value;
                    NotifyPropertyChanged("ProxyPassword");
                }
            }
        }

        [DataMember]
        public int TimeoutSeconds 
        { 
            get
            {
                return __timeoutSeconds;
            }
            set
            {
                if(__timeoutSeconds != value)
                {
                    __timeoutSeconds = value;
                    NotifyPropertyChanged("TimeoutSeconds");
                }
            }
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// No object-level error is reported. All validation goes through the per-property indexer.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Returns the message for one property name, or null for names not listed, including
        /// UseProxy and UseSMSLink. Proxy host and port are checked whatever UseProxy is set to.
        /// </summary>
        public string this[string columnName]
        {
            get 
            {
                string retval = null;
                switch (columnName)
                {
                    case "Host":
                        // With ??, the length check runs only when the empty check returns null.
                        // The first failing check's message is the result.
                        retval = ValidationHelper.StringNullOrEmpty(__host) ?? ValidationHelper.StringMaxLength(__host, 255);
                        break;
                    case "Port":
                        // Ports must lie in 1 to 65535. A value of 0 or 70000 yields the helper's
                        // message.
                        retval = ValidationHelper.NumericRange(__port, 1, 65535);
                        break;
                    case "Username":
                        retval = ValidationHelper.StringNullOrEmpty(__username) ?? ValidationHelper.StringMaxLength(__username, 255);
                        break;
                    case "Password":
                        retval = ValidationHelper.StringNullOrEmpty(__password) ?? ValidationHelper.StringMaxLength(__password, 255);
                        break;
                    case "ProxyHost":
                        retval = ValidationHelper.StringNullOrEmpty(__proxyHost) ?? ValidationHelper.StringMaxLength(__proxyHost, 255);
                        break;
                    case "ProxyPort":
                        retval = ValidationHelper.NumericRange(__proxyPort, 1, 65535);
                        break;
                    case "ProxyUsername":
                        // Proxy credentials may be null or empty. Only their length is limited to
                        // 255.
                        retval = ValidationHelper.StringMaxLength(__proxyUsername, 255);
                        break;
                    case "ProxyPassword":
                        retval = ValidationHelper.StringMaxLength(__proxyPassword, 255);
                        break;
                    case "TimeoutSeconds":
                        // Timeout must lie between 1 and 3600 seconds, so the default of 30
                        // passes.
                        retval = ValidationHelper.NumericRange(__timeoutSeconds, 1, 3600);
                        break;
                }
                return retval;
            }
        }
        #endregion
    }
}
