/*
 * Edits a ULServerConfig in place through data binding. Any missing section is first filled with a
 * new default object so that every section has something to edit. The dialog closes with true only
 * when the window passes validation.
 */
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    /// <summary>
    /// Edits the server's configuration in place: its database connection, web service, address
    /// register listener and scheduler; the caller writes it to the file on OK.
    /// </summary>
    public partial class ServerConfigDialog : Window
    {
        public ServerConfigDialog(ULServerConfig config, Window owner)
        {
            InitializeComponent();
            Owner = owner;
            // The config passed in is changed here before the dialog even shows. Missing sections
            // stay behind as new objects even if the user cancels.
            if (config.ULDBConnection == null)
            {
                config.ULDBConnection = new ULDBConnection();
            }
            if (config.WSServerConfig == null)
            {
                config.WSServerConfig = new WSServerConfig();
            }
            if (config.SchedulerConfig == null)
            {
                config.SchedulerConfig = new SchedulerConfig();
            }
            if (config.AddRegServerConfig == null)
            {
                config.AddRegServerConfig = new AddRegServerConfig();
            }
            // The database group gets its own control, built on the same ULDBConnection object
            // that config holds.
            groupBoxDatabase.Content = new DBControl(config.ULDBConnection);
            DataContext = config;
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // When validation fails, the dialog stays open and DialogResult is left unset.
            if (!WindowValidator.Validate(this))
            {
                return;
            }
            DialogResult = true;
        }
    }
}
