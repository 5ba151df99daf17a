/*
 * Shows the server configuration file found through the registry and lets the user edit it. The
 * file is reloaded from disk whenever visibility changes or Refresh is clicked, and the loaded
 * object is kept in the CurrentServerConfig dependency property for the view's bindings. Configure
 * edits that same object in a dialog and writes it back to the path stored in _path, so the file
 * written is the one read by the last load.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.Drift.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    public partial class ServerConfigControl : UserControl
    {
        /// <summary>
        /// Backing store for CurrentServerConfig; the property wrapper only forwards to GetValue
        /// and SetValue.
        /// </summary>
        public static DependencyProperty CurrentServerConfigProperty = DependencyProperty.Register("CurrentServerConfig", typeof(ULServerConfig), typeof(ServerConfigControl));

        private string _path;

        public ULServerConfig CurrentServerConfig 
        {
            get
            {
                return (ULServerConfig)GetValue(CurrentServerConfigProperty);
            }
            set
            {
                SetValue(CurrentServerConfigProperty, (ULServerConfig)value);
            }
        }
        
        public ServerConfigControl()
        {
            InitializeComponent();
            // Fires both when the control is shown and when it is hidden, so the file is read
            // again on each change.
            IsVisibleChanged += new DependencyPropertyChangedEventHandler(ServerConfigControl_IsVisibleChanged);
        }
        private void ServerConfigControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _path = ULRegistryHelper.GetServerConfigFilePath();

            if(ULRegistryHelper.IsUniqueLinkInstalled())
            {
                if (_path != null)
                {
                    ULServerConfig config = null;

                    // A read-only file is still shown, but it is read through ReadServerConfig and
                    // editing is turned off.
                    if (ULConfigHandler.CheckIfConfigIsWritable(_path))
                    {
                        config = ULConfigHandler.LoadULServerConfig(_path);
                    }
                    else
                    {
                        btConfigure.IsEnabled = false;
                        config = ULConfigHandler.ReadServerConfig(_path);
                    }
                    CurrentServerConfig = config;
                    tbPath.Text = _path;
                }
                else
                {
                    DialogHandler.Error(Properties.Resources.ServerConfigControl_NoPathFound);
                    btConfigure.IsEnabled = false;
                }
            }
            else
            {
                // Nothing in this class sets IsEnabled back to true, so once disabled the
                // Configure button stays disabled for the rest of the control's lifetime.
                btConfigure.IsEnabled = false;
            }
        }
        private void btConfigure_Click(object sender, RoutedEventArgs e)
        {
            ServerConfigDialog d = new ServerConfigDialog(CurrentServerConfig, VisualUtilities.FindParent<Window>(this));
            if(d.ShowDialog().GetValueOrDefault())
            {
                ConfigHandler.WriteToFile(_path, CurrentServerConfig);
                tbPath.Text = _path;
                ULServerConfig tmp = CurrentServerConfig;
                // A dependency property raises no change when it is set to the same reference, so
                // clearing it first makes bindings pick up the edited values.
                CurrentServerConfig = null;
                CurrentServerConfig = tmp;
            }
        }

        private void btRefresh_Click(object sender, RoutedEventArgs e)
        {
            _path = ULRegistryHelper.GetServerConfigFilePath();

            if (ULRegistryHelper.IsUniqueLinkInstalled())
            {
                if (_path != null)
                {
                    // Unlike the visibility handler, Refresh loads with LoadULServerConfig without
                    // checking whether the file is writable.
                    ULServerConfig config = ULConfigHandler.LoadULServerConfig(_path);
                    CurrentServerConfig = config;
                    tbPath.Text = _path;
                }
                else
                {
                    DialogHandler.Error(Properties.Resources.ServerConfigControl_NoPathFound);
                    btConfigure.IsEnabled = false;
                }
            }
            else
            {
                btConfigure.IsEnabled = false;
            }
        }
    }
}
