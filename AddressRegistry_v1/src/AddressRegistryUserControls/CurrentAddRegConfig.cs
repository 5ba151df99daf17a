using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    /// <summary>
    /// The DataContext of the settings controls: the address-register settings being edited, and
    /// whether they were changed since they were loaded or saved.
    /// </summary>
    public class CurrentAddRegConfig : NotifyPropertyChangedBase
    {
        private AddRegConfig _addRegConfig;
        private bool _settingsTouched;

        /// <summary>
        /// Starts from the settings file, created when it is missing, as Restore reloads it.
        /// </summary>
        public CurrentAddRegConfig()
        {
            _addRegConfig = AddRegConfig.LoadConfig(true);
        }

        public AddRegConfig AddRegConfig
        {
            get { return _addRegConfig; }
            set
            {
                _addRegConfig = value;
                NotifyPropertyChanged("AddRegConfig");
            }
        }

        public bool SettingsTouched
        {
            get { return _settingsTouched; }
            set
            {
                _settingsTouched = value;
                NotifyPropertyChanged("SettingsTouched");
            }
        }
    }
}
