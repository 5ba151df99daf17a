/*
 * Connection settings for the HER web service: a preset address, a username and a password kept as
 * a CryptoString. The settings are nested inside AddRegConfig and edited through
 * AddRegHerSettingsControl. Each setter raises PropertyChanged on every assignment, even for an
 * unchanged value, unlike the equality-checked setters in AddRegConfig.
 */
using System.Security;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
    public class HerWSConfig : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Web Address to use by default when creating a new configuration file.
        /// </summary>
        private string _address = "https://adresseregister.nhn.no/irresh.primaryhealthcare.interface.consumer/IRRESHCommunicationParty.asmx";

        private string _username;
        private CryptoString _password;

        #region Properties
        public string Address
        {
            get
            {
                return _address;
            }
            // No equality check, so assigning the current value still raises a notification.
            set
            {
                _address = value;
                this.NotifyPropertyChanged("Address");
            }
        }

        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
                this.NotifyPropertyChanged("Username");
            }
        }

        public CryptoString Password
        {
            get
            {
                // Created lazily, so callers can always read Password.Content.
                // AddRegHerSettingsControl writes Content on this instance directly, which does
                // not pass through the setter and raises no "Password" notification.
                if (null == _password)
                {
                    _password = new CryptoString();
                }
                return _password;
            }
            set
            {
                _password = value;
                this.NotifyPropertyChanged("Password");
            }
        }

        #endregion


    }
}
