using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
  public class DebugService : ServiceBase
  {
    private readonly string _serviceName;
    private Form _form;
    private RichTextBox _box;
    private readonly string[] _args;

    protected bool RunAsService { get; set; }

    // Constructor
    protected DebugService(string[] args, string serviceName)
    {
      _serviceName = serviceName;
      _args = args;
      RunAsService = true;
      // Under a debugger the process always runs in the window, whatever the arguments are.
      if (Debugger.IsAttached)
      {
        RunAsService = false;
        return;
      }
      foreach (string parameter in args)
      {
        // "-vs" on the command line also selects window mode without a debugger.
        if (parameter == "-vs")
        {
          RunAsService = false;
        }
      }
    }

    public void Start()
    {
      if (RunAsService)
      {
        Run(this);
        return;
      }
      VisualStudioStart();
    }

    private void VisualStudioStart()
    {
      _form = new Form();
      _box = new RichTextBox();

      // Set RichTextBox parameters.
      _box.ReadOnly = true;
      _box.Dock = DockStyle.Fill;
      _box.WordWrap = false;
      _box.TabIndex = 2;
      _box.Multiline = true;
      _box.BackColor = System.Drawing.Color.White;
      _form.Controls.Add(_box);

      _form.Width = 900;
      _form.Height = 600;
      _form.StartPosition = FormStartPosition.CenterScreen;
      _form.Text = _serviceName;
      LogOutputEvent logOutputEvent = new LogOutputEvent(LogLevel.All);
      logOutputEvent.LogAdded += eventHandler_LogAdded;
      LogManager.AddDefaultOutput(logOutputEvent);
      _box.AppendText(string.Format("{0} Starting at {1}\n", _serviceName, DateTime.Now));
      _box.AppendText(string.Format("{0} Process Id {1}\n", _serviceName, Process.GetCurrentProcess().Id));
      // Reading the handle makes it, so log text from OnStart can be marshalled to the box before the
      // loop below runs.
      IntPtr boxHandle = _box.Handle;
      // OnStart runs on its own thread so the form's message loop below is not blocked by it.
      Thread thread = new Thread(StartThread);
      thread.Start();
      Application.Run(_form);
      // Waits for OnStart to return after the window closes, then calls OnStop.
      thread.Join();
      OnStop();
    }

    private void StartThread()
    {
      OnStart(_args);
    }

    private void eventHandler_LogAdded(object sender, string text)
    {
      // Checked again inside the action because the box may be disposed between this check and the
      // dispatched call.
      if (_box.IsDisposed)
      {
        return;
      }
      Action action = () =>
      {
        if (!_box.IsDisposed)
        {
          _box.AppendText(text);
        }
      };
      // Invoke blocks the logging thread until the text is appended on the UI thread. The box's own
      // Invoke is used: Mono's WinForms message loop does not run the WPF dispatcher.
      _box.Invoke(action);
    }
  }
}
