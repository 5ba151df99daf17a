/*
 * Holds the connection settings for the Airtouch SMS provider as a data contract that can be
 * serialized and edited through data binding. Each settable property writes a private backing
 * field and calls NotifyPropertyChanged only when the value actually differs. The IDataErrorInfo
 * indexer validates those same backing fields by property name, so a bound editor writes a
 * property and then asks the indexer for that property's message. ProviderType carries no
 * DataMember and no field; the class itself fixes it. A new instance starts with receipts
 * requested on port 9005, a 30-second connect timeout, and the proxy off with port 8080.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// Settings for Airtouch SMS Provider
    /// </summary>
    [DataContract(Namespace = DataCommon.ULClassesDataContractNamespace)]
    [Serializable]
    public class ULSMSProviderSettingsAirtouch : SMSProviderSettings, IDataErrorInfo
    {
        /// <summary>
        /// These initializers give values only to instances built with new. The data contract
        /// serializer does not run them, so a deserialized object keeps what the data holds and
        /// type defaults (null, 0, false) for anything absent. __proxyPort is nullable, so it can
        /// be cleared rather than forced to a number.
        /// </summary>
        private string __primaryGateway = "http://10.55.40.30:38081/SmsService/Sms";
        private string __username;
        private string __password;
        private bool __requestReceipt = true;
        private int __receiptPort = 9005;
        private int __connectTimeoutSeconds = 30;
        private bool __useProxy;
        private string __proxyHost = "";
        private int? __proxyPort = 8080;
        private string __proxyUsername;
        private string __proxyPassword;

        /// <summary>
        /// The type of this provider
        /// </summary>
        // No datamember attribute, and it needs to be overridden to return
        // the correct value
        public override enumSMSProviderType ProviderType
        {
            // Returns a constant rather than stored data, so the provider kind follows the
            // concrete class and cannot be changed by serialized input.
            get
            {
                return enumSMSProviderType.Airtouch;
            }
        }

        /// <summary>
        /// URL for primary gateway
        /// </summary>
        [DataMember]
        public string PrimaryGateway
        {
            get { return this.__primaryGateway; }
            set
            {
                // Comparing before storing means that writing the same value back, as a bound
                // editor often does, raises no change event. Strings compare by value here, so an
                // equal copy of the text also counts as unchanged.
                if (this.__primaryGateway != value)
                {
                    this.__primaryGateway = value;
                    this.NotifyPropertyChanged("PrimaryGateway");
                }
            }
        }

        /// <summary>
        /// Username for gateway connection
        /// </summary>
        [DataMember]
        public string Username
        {
            get { return this.__username; }
            set
            {
                if (this.__username != value)
                {
                    this.__username = value;
                    this.NotifyPropertyChanged("Username");
                }
            }
        }

        /// <summary>
        /// Password for gateway connection
        /// </summary>
        [DataMember]
        public string Password
        {
            get { return this.__password; }
            set
            {
                if (this.__password != value)
                {
                    this.__password = value;
                    this.NotifyPropertyChanged("Password");
                }
            }
        }

        /// <summary>
        /// Request receipt for message from (?) gateway
        /// </summary>
        [DataMember]
        public bool RequestReceipt
        {
            get { return this.__requestReceipt; }
            set
            {
                if (this.__requestReceipt != value)
                {
                    this.__requestReceipt = value;
                    this.NotifyPropertyChanged("RequestReceipt");
                }
            }
        }

        /// <summary>
        /// Port for receipt from (?) gateway
        /// </summary>
        [DataMember]
        public int ReceiptPort
        {
            get { return this.__receiptPort; }
            set
            {
                if (this.__receiptPort != value)
                {
                    this.__receiptPort = value;
                    this.NotifyPropertyChanged("ReceiptPort");
                }
            }
        }

        /// <summary>
        /// Connection timeout (seconds)
        /// </summary>
        [DataMember]
        public int ConnectTimeoutSeconds
        {
            get { return this.__connectTimeoutSeconds; }
            set
            {
                if (this.__connectTimeoutSeconds != value)
                {
                    this.__connectTimeoutSeconds = value;
                    this.NotifyPropertyChanged("ConnectTimeoutSeconds");
                }
            }
        }

        /// <summary>
        /// Is a proxy server used?
        /// </summary>
        [DataMember]
        public bool UseProxy
        {
            get { return this.__useProxy; }
            set
            {
                if (this.__useProxy != value)
                {
                    this.__useProxy = value;
                    this.NotifyPropertyChanged("UseProxy");
                }
            }
        }

        /// <summary>
        /// Hostname of proxy server
        /// </summary>
        [DataMember]
        public string ProxyHost
        {
            get { return this.__proxyHost; }
            set
            {
                if (this.__proxyHost != value)
                {
                    this.__proxyHost = value;
                    this.NotifyPropertyChanged("ProxyHost");
                }
            }
        }

        /// <summary>
        /// Port for proxy server
        /// </summary>
        [DataMember]
        public int? ProxyPort
        {
            get { return this.__proxyPort; }
            set
            {
                if (this.__proxyPort != value)
                {
                    this.__proxyPort = value;
                    this.NotifyPropertyChanged("ProxyPort");
                }
            }
        }

        /// <summary>
        /// Username for authentication with proxy server
        /// </summary>
        [DataMember]
        public string ProxyUsername
        {
            get { return this.__proxyUsername; }
            set
            {
                if (this.__proxyUsername != value)
                {
                    this.__proxyUsername = value;
                    this.NotifyPropertyChanged("ProxyUsername");
                }
            }
        }

        /// <summary>
        /// Password for authentication with proxy server
        /// </summary>
        [DataMember]
        public string ProxyPassword
        {
            get { return this.__proxyPassword; }
            set
            {
                if (this.__proxyPassword != value)
                {
                    this.__proxyPassword = value;
                    this.NotifyPropertyChanged("ProxyPassword");
                }
            }
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// Returning null reports no whole-object error, so all validation is per property through
        /// the indexer below.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        // NOTE: Turn off test code coverage, it won't function as expected
        [DoNotAutoTestMe]
        public string this[string columnName]
        {
            get
            {
                // Names that match no case, such as UseProxy or RequestReceipt, leave this null,
                // which IDataErrorInfo consumers read as valid.
                string validationResult = null;
                switch (columnName)
                {
                    case "PrimaryGateway":
                        // A null from the empty check lets ?? fall through to the length check. So
                        // an empty gateway reports the empty-value message, and only a non-empty
                        // one is measured against the 255-character limit.
                        validationResult = ValidationHelper.StringNullOrEmpty(this.__primaryGateway) ?? ValidationHelper.StringMaxLength(this.__primaryGateway, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "Username":
                        validationResult = ValidationHelper.StringNullOrEmpty(this.__username) ?? ValidationHelper.StringMaxLength(this.__username, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "Password":
                        validationResult = ValidationHelper.StringNullOrEmpty(this.__password) ?? ValidationHelper.StringMaxLength(this.__password, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "ReceiptPort":
                        // Ports must lie in 1 to 65535; the default 9005 is inside that range,
                        // while 0 falls outside it.
                        validationResult = ValidationHelper.NumericRange(this.__receiptPort, 1, 65535);
                        break;
                    case "ConnectTimeoutSeconds":
                        // Unlike the ports, the lower bound here is 0, so a zero timeout is in
                        // range.
                        validationResult = ValidationHelper.NumericRange(this.__connectTimeoutSeconds, 0, 65535);
                        break;
                    case "ProxyHost":
                        // The required check runs only when UseProxy is true. With the proxy off,
                        // the conditional yields null and ?? moves straight to the length limit,
                        // so an empty ProxyHost reaches only the length check.
                        validationResult = (this.__useProxy ? ValidationHelper.StringNullOrEmpty(this.__proxyHost) : null) ?? ValidationHelper.StringMaxLength(this.__proxyHost, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "ProxyPort":
                        // This is checked whatever UseProxy is set to, so an out-of-range port is
                        // reported even when no proxy is used.
                        validationResult = ValidationHelper.NumericRange(this.__proxyPort, 1, 65535);
                        break;
                    case "ProxyUsername":
                        // Proxy credentials get only a length limit and no empty check, unlike the
                        // gateway Username and Password above.
                        validationResult = ValidationHelper.StringMaxLength(this.__proxyUsername, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "ProxyPassword":
                        validationResult = ValidationHelper.StringMaxLength(this.__proxyPassword, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                }
                // Returns the message for the single property asked about; an editor queries each
                // name separately.
                return validationResult;
            }
        }

        #endregion
    }
}
