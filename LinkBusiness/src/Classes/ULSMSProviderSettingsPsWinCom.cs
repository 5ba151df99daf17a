/*
 * Holds the connection, credential, receipt and proxy settings for one SMS gateway provider as a
 * serializable data contract, and always reports its provider type as PsWinComSMS. Every property
 * setter compares the new value with the stored one and raises a change notification only when
 * they differ, so an editor bound to these properties gets one event per real edit. The string
 * indexer gives per-column validation messages for an editing UI: required strings are checked for
 * null or empty first, then for the 255-character limit, and ports and the timeout are
 * range-checked. Error always returns null, so no object-level error is ever reported.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;


namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// PSWinCom gateway settings; field initialisers supply the defaults a new instance shows
    /// before editing.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.linkservice.example/samhandling/link/")]
    public class ULSMSProviderSettingsPsWinCom : SMSProviderSettings, IDataErrorInfo
    {
        /// <summary>
        /// Required: the indexer rejects null, empty or over-255-character values, so clearing this
        /// field makes the settings invalid.
        /// </summary>
        private string __primaryGateway = "http://sms3.pswin.com/sms";

        /// <summary>
        /// Unlike the primary gateway, this may be cleared to empty or null without a validation
        /// message.
        /// </summary>
        private string __secondaryGateway = "http://sms3-backup.pswin.com/sms";

        /// <summary>
        /// Starts null, so a new instance fails Username validation until a value is entered.
        /// </summary>
        private string __username;

        /// <summary>
        /// Starts null, so a new instance fails Password validation until a value is entered.
        /// </summary>
        private string __password;

        /// <summary>
        /// No validation case reads this flag, so either value is always accepted.
        /// </summary>
        private bool __requestReceipt = true;

        /// <summary>
        /// Default 9100; validation accepts 1 to 65535.
        /// </summary>
        private int __receiptPort = 9100;

        /// <summary>
        /// Default 10 seconds; 0 passes validation as the range starts at 0.
        /// </summary>
        private int __connectTimeoutSeconds = 10;

        /// <summary>
        /// No code in this class reads this flag; it is only stored, serialized and notified.
        /// </summary>
        private bool __useProxy;

        /// <summary>
        /// Has a default host even when UseProxy is false, so ProxyHost validation passes on a
        /// fresh instance.
        /// </summary>
        private string __proxyHost = "203.0.113.10";

        /// <summary>
        /// Nullable, yet validation checks it against 1 to 65535; how a null is judged rests on
        /// NumericRange.
        /// </summary>
        private int? __proxyPort = 8080;

        /// <summary>
        /// Starts null, which validation accepts because only the length is checked.
        /// </summary>
        private string __proxyUsername;

        private string __proxyPassword;

        #region overrides

        /// <summary>
        /// Fixed by the class rather than stored, so it is not affected by any of the settings
        /// below.
        /// </summary>
        public override enumSMSProviderType ProviderType
        {
            get { return enumSMSProviderType.PsWinComSMS; }
        }

        #endregion

        #region properties

        [DataMember]
        public string PrimaryGateway
        {
            get { return __primaryGateway; }

            set
            {
                // String inequality compares text, so assigning equal text, for example the same
                // URL typed again, raises no event.
                if (__primaryGateway != value)
                {
                    __primaryGateway = value;
                    // The name passed must match the property name exactly, or bound views will
                    // not refresh.
                    this.NotifyPropertyChanged("PrimaryGateway");
                }
            }
        }

        [DataMember]
        public string SecondaryGateway
        {
            get { return __secondaryGateway; }

            set
            {
                if (__secondaryGateway != value)
                {
                    __secondaryGateway = value;
                    this.NotifyPropertyChanged("SecondaryGateway");
                }
            }
        }

        [DataMember]
        public string Username
        {
            get { return __username; }

            set
            {
                if (__username != value)
                {
                    __username = value;
                    this.NotifyPropertyChanged("Username");
                }
            }
        }

        [DataMember]
        public string Password
        {
            get { return __password; }

            set
            {
                if (__password != value)
                {
                    __password = value;
                    this.NotifyPropertyChanged("Password");
                }
            }
        }

        [DataMember]
        public bool RequestReceipt
        {
            get { return __requestReceipt; }

            set
            {
                if (__requestReceipt != value)
                {
                    __requestReceipt = value;
                    this.NotifyPropertyChanged("RequestReceipt");
                }
            }
        }

        /// <summary>
        /// Validated against 1 to 65535, so 0 and 65536 are both rejected and the default 9100
        /// passes.
        /// </summary>
        [DataMember]
        public int ReceiptPort
        {
            get { return __receiptPort; }

            set
            {
                if (__receiptPort != value)
                {
                    __receiptPort = value;
                    this.NotifyPropertyChanged("ReceiptPort");
                }
            }
        }

        /// <summary>
        /// Validated against 0 to 65535, so both 0 and 65535 pass, while -1 and 65536 are rejected.
        /// </summary>
        [DataMember]
        public int ConnectTimeoutSeconds
        {
            get { return __connectTimeoutSeconds; }

            set
            {
                if (__connectTimeoutSeconds != value)
                {
                    __connectTimeoutSeconds = value;
                    this.NotifyPropertyChanged("ConnectTimeoutSeconds");
                }
            }
        }

        [DataMember]
        public bool UseProxy
        {
            get { return __useProxy; }

            set
            {
                if (__useProxy != value)
                {
                    __useProxy = value;
                    this.NotifyPropertyChanged("UseProxy");
                }
            }
        }

        [DataMember]
        public string ProxyHost
        {
            get { return __proxyHost; }

            set
            {
                if (__proxyHost != value)
                {
                    __proxyHost = value;
                    this.NotifyPropertyChanged("ProxyHost");
                }
            }
        }

        [DataMember]
        public int? ProxyPort
        {
            get { return __proxyPort; }

            set
            {
                // Lifted int? comparison: null against 8080 counts as a change and raises an
                // event, while null against null does not.
                if (__proxyPort != value)
                {
                    __proxyPort = value;
                    this.NotifyPropertyChanged("ProxyPort");
                }
            }
        }

        [DataMember]
        public string ProxyUsername
        {
            get { return __proxyUsername; }
            set
            {
                if (__proxyUsername != value)
                {
                    __proxyUsername = value;
                    this.NotifyPropertyChanged("ProxyUsername");
                }
            }
        }

        [DataMember]
        public string ProxyPassword
        {
            get { return __proxyPassword; }
            set
            {
                if (__proxyPassword != value)
                {
                    __proxyPassword = value;
                    this.NotifyPropertyChanged("ProxyPassword");
                }
            }
        }

        #endregion

        #region interface IDataErrorInfo

        public string Error
        {
            // Always null, so a caller that only reads Error sees these settings as valid; real
            // checks come through the indexer.
            get { return null; }
        }

        [DoNotAutoTestMe]
        public string this[string columnName]
        {
            get
            {
                // A null result means no error; it stays null for any column the switch does not
                // list.
                string result = null;

                // Unlisted columns, such as RequestReceipt and UseProxy, return null and never
                // flag an error.
                switch (columnName)
                {
                    case "PrimaryGateway":
                        // StringNullOrEmpty runs first and its message wins through ??; the length
                        // check runs only when it gives null, so an empty value reports emptiness
                        // and a 300-character value reports length.
                        result = ValidationHelper.StringNullOrEmpty(__primaryGateway)
                            ?? ValidationHelper.StringMaxLength(__primaryGateway, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "SecondaryGateway":
                        // The secondary gateway may be empty; only its length is limited.
                        result = ValidationHelper.StringMaxLength(__secondaryGateway, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "Username":
                        result = ValidationHelper.StringNullOrEmpty(__username)
                            ?? ValidationHelper.StringMaxLength(__username, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    // Username and password are both required, whatever the proxy settings.
                    case "Password":
                        result = ValidationHelper.StringNullOrEmpty(__password)
                            ?? ValidationHelper.StringMaxLength(__password, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "ReceiptPort":
                        // Example: 9100 is within 1 to 65535 and yields no message, while 0 or
                        // 70000 yields a range message.
                        result = ValidationHelper.NumericRange(__receiptPort, 1, 65535);
                        break;
                    case "ConnectTimeoutSeconds":
                        // The lower bound is 0, unlike the port checks, which start at 1.
                        result = ValidationHelper.NumericRange(__connectTimeoutSeconds, 0, 65535);
                        break;
                    // Proxy fields are checked even when UseProxy is false.
                    case "ProxyHost":
                        result = ValidationHelper.StringNullOrEmpty(__proxyHost)
                            ?? ValidationHelper.StringMaxLength(__proxyHost, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "ProxyPort":
                        // The nullable field is passed straight to NumericRange without first
                        // checking it for null.
                        result = ValidationHelper.NumericRange(__proxyPort, 1, 65535);
                        break;
                    // Proxy credentials are optional; only the 255-character limit applies.
                    case "ProxyUsername":
                        result = ValidationHelper.StringMaxLength(__proxyUsername, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "ProxyPassword":
                        result = ValidationHelper.StringMaxLength(__proxyPassword, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                }

                // Null is returned both for a valid value and for a column name that is not
                // handled.
                return result;
            }  
        }

        #endregion interface IDataErrorInfo
    }
}
