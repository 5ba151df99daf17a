/*
 * WPF code-behind for editing the HER web service settings of a CurrentAddRegConfig held in
 * DataContext. The password field is not bound. Code copies it from the config into the box when
 * the DataContext changes, when AddRegConfig is replaced and when HerWSConfig reports a new
 * Password. It copies it back into the config whenever the user types. Each user edit also sets
 * SettingsTouched, which the surrounding settings control clears after saving or restoring.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    public partial class AddRegHerSettingsControl : UserControl
    {

        #region Constructor

        public AddRegHerSettingsControl()
        {
            InitializeComponent();

            // Wired here because every later step depends on the DataContext; nothing happens
            // until one is set.
            DataContextChanged += new DependencyPropertyChangedEventHandler(AddRegHerSettingsControl_DataContextChanged);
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
        /// Subscribes to the current context and to its present HerWSConfig. A HerWSConfig that
        /// arrives later with a replaced AddRegConfig is not subscribed; the box is refreshed for
        /// it through CurrentAddRegConfig_PropertyChanged instead.
        /// </summary>
        private void AddRegHerSettingsControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (null != CurrentAddRegConfig
                && null != CurrentAddRegConfig.AddRegConfig)
            {
                CurrentAddRegConfig.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(CurrentAddRegConfig_PropertyChanged);
                if (null != CurrentAddRegConfig.AddRegConfig.HerWSConfig)
                {
                    CurrentAddRegConfig.AddRegConfig.HerWSConfig.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(HerWSConfig_PropertyChanged);
                }
            }
            // Runs even without a usable context, because SetPasswordBoxPassword does its own null
            // checks.
            SetPasswordBoxPassword();
        }

        private void CurrentAddRegConfig_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Covers a whole new AddRegConfig, for example the one RestoreConfig in
            // AddRegSettingsControl loads from file, whose password the box must then show.
            if (e.PropertyName == "AddRegConfig")
            {
                SetPasswordBoxPassword();
            }
        }

        private void HerWSConfig_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Reacts only when the Password object itself is replaced, not when its Content
            // changes.
            if (e.PropertyName == "Password")
            {
                SetPasswordBoxPassword();
            }
        }

        /// <summary>
        /// SourceUpdated fires after the binding has written the user's text to the config, so the
        /// flag is set only for real edits.
        /// </summary>
        private void herWSUserTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (null != CurrentAddRegConfig)
            {
                CurrentAddRegConfig.SettingsTouched = true;
            }
        }

        private void herWSAddressTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (null != CurrentAddRegConfig)
            {
                CurrentAddRegConfig.SettingsTouched = true;
            }
        }

        /// <summary>
        /// Writes into the existing CryptoString's Content, so HerWSConfig raises no "Password"
        /// notification and HerWSConfig_PropertyChanged does not push the value back into the box.
        /// </summary>
        private void herWSPasswordTextBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (null != CurrentAddRegConfig)
            {
                CurrentAddRegConfig.AddRegConfig.HerWSConfig.Password.Content = herWSPasswordTextBox.Password;
                CurrentAddRegConfig.SettingsTouched = true;
            }
        }

        /// <summary>
        /// All three levels are checked because the method runs from DataContext and property
        /// events, when any of them may still be missing.
        /// </summary>
        private void SetPasswordBoxPassword()
        {
            if (null != CurrentAddRegConfig
                && null != CurrentAddRegConfig.AddRegConfig
                && null != CurrentAddRegConfig.AddRegConfig.HerWSConfig)
            {
                herWSPasswordTextBox.Password = CurrentAddRegConfig.AddRegConfig.HerWSConfig.Password.Content;
            }
        }

        #endregion
    }
}
