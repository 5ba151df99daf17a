/*
 * Shows details of a serial key: the key is wrapped in a SerialWrapper that becomes the data
 * context for the dialog's bindings, and OK closes with a true result once the window validates.
 */
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkBusiness.Serial;

namespace Galbemex.Samhandling.Link.LinkGUI.Common
{
    public partial class ViewSerialKeyDialog
    {
        SerialWrapper _sw;

        public ViewSerialKeyDialog(string key, Window owner)
        {
            Owner = owner;

            InitializeComponent();

            _sw = new SerialWrapper(key);
            
            DataContext = _sw;
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            if (!WindowValidator.Validate(this))
                return;

            DialogResult = true;
        }
    }
}
