using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    /// <summary>
    /// The Drift module's page for the server's configuration file.
    /// </summary>
    public partial class ServerConfigMain : UserControl, IDriftModule
    {
        public ServerConfigMain()
        {
            InitializeComponent();
        }

        public string ModuleName
        {
            get { return Properties.Resources.LeftFrame_ModuleName_ServerConfig; }
        }

        public string ModuleId
        {
            get { return "serverconfig1"; }
        }
    }
}
