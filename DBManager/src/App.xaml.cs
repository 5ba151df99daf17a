using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Unique.Common.Libraries.GUI.DBTool_v1;

namespace Galbemex.Samhandling.Link
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
            : base()
        {
            // Created before the install check so its title can head the message box, and reused
            // below as the window's data context.
            DBToolConfig dbToolConfig = new DBToolConfig();

            // If application is not installed (I.e. registry setting is not set, we show a message box an shut down the app
            if (!ULRegistryHelper.IsUniqueLinkInstalled())
            {
                MessageBox.Show("Galbemex Samhandling Link Server is not installed on this computer. The database manager can only run on computers where this application is installed.", dbToolConfig.ApplicationTitle);
                Current.Shutdown();
                return;
            }

            // This code is copied from Application.StartupUri and App.Run() to have a bit more control over what happens
            // on startup
            base.MainWindow = new DBToolMainWindow();
            // The window reads its title, storage text and connection handling from this config
            // object.
            base.MainWindow.DataContext = dbToolConfig;
            // Setting Visible shows the window here, since no StartupUri is used.
            base.MainWindow.Visibility = Visibility.Visible;
        }
    }
}
