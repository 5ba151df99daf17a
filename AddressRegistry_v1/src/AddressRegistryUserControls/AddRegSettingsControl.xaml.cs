/*
 * WPF code-behind for the settings screen's save and restore buttons, working on the
 * CurrentAddRegConfig in DataContext. Save runs WindowValidator on the control first and then
 * writes AddRegConfig to its file. Restore loads the file again, or creates a default one if it is
 * missing or empty. Both clear SettingsTouched, and so does loading the control.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    public partial class AddRegSettingsControl : UserControl
    {
        #region Constructor

        public AddRegSettingsControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(AddRegSettingsControl_Loaded);
        }

        #endregion

        #region Properties

        private CurrentAddRegConfig CurrentAddRegConfig
        {
            get
            {
                return DataContext as CurrentAddRegConfig;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Each time the control loads, the flag is reset, so changes the child controls report
        /// only count after the screen is shown.
        /// </summary>
        private void AddRegSettingsControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (null != CurrentAddRegConfig)
            {
                CurrentAddRegConfig.SettingsTouched = false;
            }
        }

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is written unless the validator accepts the whole control.
            if (WindowValidator.Validate(this))
            {
                this.SaveConfig();
            }
        }

        private void restoreButton_Click(object sender, RoutedEventArgs e)
        {
            if (null != CurrentAddRegConfig)
            {
                RestoreConfig();
            }
        }

        /// <summary>
        /// Public entry point that skips the validator, so the caller decides whether the values
        /// are acceptable.
        /// </summary>
        public void SaveConfig()
        {
            if (null != CurrentAddRegConfig)
            {
                AddRegConfig.SaveConfig(CurrentAddRegConfig.AddRegConfig);
                CurrentAddRegConfig.SettingsTouched = false;
            }
        }

        public void RestoreConfig()
        {
            if (null != CurrentAddRegConfig)
            {
                // Passing true means a missing or empty file is replaced by defaults and saved; an
                // unreadable file still throws out of this method.
                CurrentAddRegConfig.AddRegConfig = AddRegConfig.LoadConfig(true);
                CurrentAddRegConfig.SettingsTouched = false;
            }
        }
        #endregion
    }
}
