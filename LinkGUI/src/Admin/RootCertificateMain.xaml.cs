/*
 * Hosts the root certificate administration view as an admin module, reporting a localized display
 * name and the fixed id "rootCertificates"; the constructor sets Width and Height to NaN so WPF
 * sizes the control automatically.
 */
using System.Windows;
using Galbemex.Samhandling.Link.LinkGUI.Core;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Main user control for administration menu.
    /// </summary>
    public partial class RootCertificateMain : System.Windows.Controls.UserControl, IAdminModule
    {

        /// <summary>
        /// Initializes the class.
        /// </summary>
        public RootCertificateMain()
        {
            InitializeComponent();

            Width = double.NaN;
            Height = double.NaN;            
        }


        public string ModuleName { get { return LinkGUI.Admin.Properties.Resources.Common_RootCertificates; } }

        public string ModuleId { get { return "rootCertificates"; } }
    }
}
