/*
 * An admin module that hosts the partner screen and sizes itself to fill its parent.
 */
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for PartnerMain.xaml
    /// </summary>
    public partial class PartnerMain : ULUserControl, IAdminModule
    {
        public string ModuleName
        {
             get { return Properties.Resources.Common_ExternalPartners; }
        }

        public string ModuleId
        {
            // A fixed identifier, unlike ModuleName, which comes from localized resources.
            get { return "partners"; }
        }

        public PartnerMain()
        {
            InitializeComponent();

            Width = double.NaN;
            Height = double.NaN;

            VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
        }
    }
}
