/*
 * Dialog that hands a DatabaseManager to its scriptRunner control once the window has first been
 * drawn.
 */
using System.Windows;
using System.CodeDom.Compiler;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Login
{
    public partial class ScriptRunnerDialog : Window
    {
        private readonly DatabaseManager _dm;

        public ScriptRunnerDialog(DatabaseManager dm)
        {
            InitializeComponent();
            _dm = dm;
            this.Owner = WindowHelper.GetActiveWindow();
            // With no active window to own it, the dialog shows in the taskbar so the user can
            // still find it.
            if (Owner == null) ShowInTaskbar = true;

            this.ContentRendered += ScriptRunnerDialog_ContentRendered;
        }

        void ScriptRunnerDialog_ContentRendered(object sender, System.EventArgs e)
        {
            scriptRunner.Enable(_dm);
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to false closes the dialog.
            DialogResult = false;
        }
    }
}
