/*
 * Supplies the integrations entry for the admin menu as a self-sizing UserControl with a localized
 * display name and a fixed id.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for IntegrationMain.xaml
    /// </summary>
    public partial class IntegrationMain : UserControl, IAdminModule
    {
        public IntegrationMain()
        {
            InitializeComponent();
            Width = double.NaN;
            Height = double.NaN;
        }

        public string ModuleName
        {
            get
            {
                return Properties.Resources.IntegrationMain_Integrations;
            }
        }

        public string ModuleId
        {
            // LeftFrame uses this as the menu item's Name and as the StackWidget key, so it must
            // be unique among modules and valid as an element name.
            get { return "integration"; }
        }
    }
}
