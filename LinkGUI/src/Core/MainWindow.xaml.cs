using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Admin;
using Galbemex.Samhandling.Link.LinkGUI.Common;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Drift;
using Galbemex.Samhandling.Link.LinkGUI.Help;
using Galbemex.Samhandling.Link.LinkGUI.Message;
using Galbemex.Samhandling.Link.LinkGUI.Reporting;

namespace Galbemex.Samhandling.Link.LinkGUI.Core
{
    /// <summary>
    /// The shell: the module buttons and each module's left frame on the left, its main frame on
    /// the right. A screen's ServerRestart event asks the server to reload its settings.
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly MainModuleSelector _moduleSelector;

        public MainWindow()
        {
            InitializeComponent();
            // The screens built below hook and own their dialogs by the application's main window.
            if (Application.Current != null)
            {
                Application.Current.MainWindow = this;
            }
            var mainFrameStack = new StackWidget();
            var leftFrameStack = new StackWidget();
            mainFrameHost.Children.Add(mainFrameStack);
            leftFrameHost.Children.Add(leftFrameStack);

            _moduleSelector = new MainModuleSelector(mainFrameStack, leftFrameStack);
            moduleSelectorHost.Children.Add(_moduleSelector);
            _moduleSelector.AddModule(new GUIAdminModule());
            _moduleSelector.AddModule(new GUIDriftModule());
            _moduleSelector.AddModule(new GUIMessageModule());
            _moduleSelector.AddModule(new GUIReportingModule());
            _moduleSelector.AddModule(new GUIHelpModule());

            // Without users the login asks for none, and there is no password to change.
            menuChangePassword.IsEnabled = UserLogin.User != null;
            AddHandler(ServerRestartRoutedEvent.ServerRestartEvent, new RoutedEventHandler(OnServerRestart));
            Loaded += (sender, e) => _moduleSelector.ShowModule("Admin1");
        }

        private void OnServerRestart(object sender, RoutedEventArgs e)
        {
            ULDataSources.WebService.setServerReload();
            e.Handled = true;
        }

        private void MenuChangePassword_OnClick(object sender, RoutedEventArgs e)
        {
            new ChangeUserPassDialog().ShowDialog();
        }

        private void MenuAccessLog_OnClick(object sender, RoutedEventArgs e)
        {
            new AccessLogListDialog(this).ShowDialog();
        }

        private void MenuSerialKey_OnClick(object sender, RoutedEventArgs e)
        {
            new SerialKeyDialog(ULDataSources.WebService).ShowDialog();
        }

        private void MenuAbout_OnClick(object sender, RoutedEventArgs e)
        {
            DialogHandler.About(this);
        }

        private void MenuExit_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
