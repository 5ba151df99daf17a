using System.Windows;
using Galbemex.Samhandling.Link.LinkGUI.Login;

namespace Galbemex.Samhandling.Link.LinkGUI.Core
{
    /// <summary>
    /// The admin GUI's start: the login (the default connection is tried first), then the main
    /// window on the logged-in backend. A cancelled login ends the program.
    /// </summary>
    public partial class App : Application
    {
        private void App_OnStartup(object sender, StartupEventArgs e)
        {
            var login = new LoginDialog("Galbemex Samhandling Link", null);
            if (login.ShowDialog(true) != true || login.ConnectedBackend == null)
            {
                Shutdown();
                return;
            }
            ULDataSources.Init(login.ConnectedBackend);

            MainWindow = new MainWindow();
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            MainWindow.Show();
        }
    }
}
