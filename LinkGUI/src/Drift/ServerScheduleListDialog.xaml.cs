using System.Windows;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    /// <summary>
    /// Edits one schedule entry's interval and whether it is active; the caller stores it on OK.
    /// </summary>
    public partial class ServerScheduleListDialog : Window
    {
        public ServerScheduleListDialog(ScheduleEntry scheduleEntry, Window owner)
        {
            InitializeComponent();
            Owner = owner;
            DataContext = scheduleEntry;
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            if (!WindowValidator.Validate(this))
            {
                return;
            }
            DialogResult = true;
        }
    }
}
