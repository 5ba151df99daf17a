/*
 * WPF code-behind that shows the address clients would use to reach the registry's own web
 * service. It rebuilds that address from the machine's host name, the configured port and
 * SoapHost.ADDREG_SERVICE_PATH. The rebuild happens when the DataContext changes and after the
 * port binding writes a new value, which also marks the settings as touched.
 */
using System.Net;
using System.Windows;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    public partial class AddRegWSSettingsControl : System.Windows.Controls.UserControl
    {

        #region Constructor

        public AddRegWSSettingsControl()
        {
            InitializeComponent();
            DataContextChanged += new DependencyPropertyChangedEventHandler(AddRegWSSettingsControl_DataContextChanged);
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

        private void AddRegWSSettingsControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            SetAddress();
        }

        private void wsPortTextBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // The address is rebuilt before flagging, so the displayed URL already shows the port
            // just typed.
            SetAddress();
            if (null != CurrentAddRegConfig)
            {
                CurrentAddRegConfig.SettingsTouched = true;
            }
        }

        #endregion

        private void SetAddress()
        {
            if (null != CurrentAddRegConfig)
            {
                wsAddressTextBox.Text = string.Format("http://{0}:{1}/{2}", Dns.GetHostName(), CurrentAddRegConfig.AddRegConfig.Port, SoapHost.ADDREG_SERVICE_PATH);
            }
        }
    }
}
