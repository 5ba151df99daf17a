namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    /// <summary>
    /// Lists the scripts a DatabaseManager would run to create or update its database, and runs
    /// them, showing each script's result.
    /// </summary>
    public partial class ScriptRunnerControl
    {
        private readonly ObservableCollection<Script> _scripts = new ObservableCollection<Script>();
        private DatabaseManager _dm;

        public ScriptRunnerControl()
        {
            InitializeComponent();
            ScriptList.ItemsSource = _scripts;
        }

        /// <summary>
        /// Lists the scripts dm needs; Run is enabled only when there is one.
        /// </summary>
        public void Enable(DatabaseManager dm)
        {
            _dm = dm;
            _scripts.Clear();
            foreach (var name in dm.GetUpdatelist())
            {
                _scripts.Add(new Script(name));
            }
            BtnRun.IsEnabled = _scripts.Count > 0;
            TbStatus.Text = _scripts.Count > 0 ? "The database must be created or updated." : "The database is up to date.";
        }

        /// <summary>
        /// Clears the list, so no script is run without a database manager.
        /// </summary>
        public void Disable(string reason)
        {
            _dm = null;
            _scripts.Clear();
            BtnRun.IsEnabled = false;
            TbStatus.Text = reason;
        }

        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            BtnRun.IsEnabled = false;
            bool ok;
            try
            {
                ok = _dm.GuiUpdate(ScriptUpdated);
            }
            catch (System.Exception ex)
            {
                ok = false;
                TbStatus.Text = ex.Message;
            }
            if (ok)
            {
                TbStatus.Text = "All scripts were run.";
            }
        }

        /// <summary>
        /// DatabaseManager's callback: before and after each script, and with the error when one fails.
        /// </summary>
        private void ScriptUpdated(string scriptname, bool errorOccurred, string error)
        {
            var script = _scripts.FirstOrDefault(s => s.Name == scriptname);
            if (script == null)
            {
                script = new Script(scriptname);
                _scripts.Add(script);
            }
            script.ScriptStatus = errorOccurred ? enumScriptStatus.Failed : enumScriptStatus.Ok;
            script.ErrorText = error;
            if (errorOccurred)
            {
                TbStatus.Text = "Script " + scriptname + " failed.";
            }
        }
    }
}
