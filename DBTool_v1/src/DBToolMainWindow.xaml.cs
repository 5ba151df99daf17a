/*
 * Main window whose DataContext holds an IDBToolConfig. After the window first renders, it sets
 * its title from that config and refreshes the DbTool script list. It also shows unhandled
 * dispatcher exceptions in a message box.
 */
namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1
{
    using System.Windows;
    using System.Windows.Threading;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    public partial class DBToolMainWindow
    {
        public IDBToolConfig DBToolConfig
        {
            get
            {
                // The cast returns null when the DataContext is not an IDBToolConfig, and
                // ContentRendered would then throw, so it must be set before rendering.
                return this.DataContext as IDBToolConfig;
            }
            set
            {
                this.DataContext = value;
            }
        }

        public DBToolMainWindow()
        {
            // The handler is added for each window created and never sets e.Handled, so the
            // exception is still treated as unhandled after the message.
            Application.Current.DispatcherUnhandledException += Application_DispatcherUnhandledException;
            InitializeComponent();
            ContentRendered += DBToolMainWindow_ContentRendered;
        }

        private static void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message + "\r\n\r\n" + e.Exception, "An unexpected error occurred");
        }

        private void DBToolMainWindow_ContentRendered(object sender, System.EventArgs e)
        {
            Title = DBToolConfig.ApplicationTitle;

            DbTool.UpdateScriptList();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
