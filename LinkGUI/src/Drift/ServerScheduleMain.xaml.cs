/*
 * A Drift page that names itself with a localized title and the fixed id serverschedule1.
 */
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    /// <summary>
    /// The Drift module's page for the server's schedules.
    /// </summary>
    public partial class ServerScheduleMain : UserControl, IDriftModule
    {
        public ServerScheduleMain()
        {
            InitializeComponent();
        }

        public string ModuleName
        {
            get { return Properties.Resources.LeftFrame_ModuleName_ServerSchedule; }
        }

        public string ModuleId
        {
            // The id is a constant, so it stays the same in every UI language, unlike ModuleName.
            get { return "serverschedule1"; }
        }
    }
}
