/*
 * Registers the reporting module with its name, id, icon and two frames. The left frame is built
 * around the same StackWidget that is exposed as the main frame, so the left frame can place
 * content in the main area.
 */
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Reporting.Properties;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Reporting
{
    public class GUIReportingModule : IGUIModule
    {
        private readonly LeftFrameReporting _lf;
        private readonly StackWidget _mf = new StackWidget();

        public GUIReportingModule()
        {
            _lf = new LeftFrameReporting(_mf);
        }

        #region IGUIModule Members

        public string ModuleName
        {
            get { return Resources.LeftFrame_ModuleName_Reporting; }
        }

        public string ModuleId
        {
            get { return "ReportingMain"; }
        }

        public FrameworkElement MainFrame
        {
            get { return _mf; }
        }

        public FrameworkElement LeftFrame
        {
            get { return _lf; }
        }

        public Image Icon
        {
            get
            {
                // The embedded PNG is read from the assembly that defines MainWindow.
                Stream str = ResourceHelper.ReadEmbeddedResource("Galbemex.Samhandling.Link.LinkGUI.Reporting.icons.GUIReportingModule.png",
                                                                 Assembly.GetAssembly(typeof(MainWindow)));
                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                bi.StreamSource = str;
                // Decoded to 64 pixels wide; with no height set, the aspect ratio is kept.
                bi.DecodePixelWidth = 64;
                bi.EndInit();
                // Each read builds a new stream, bitmap and Image, so every caller gets its own
                // element.
                Image i = new Image();
                i.Source = bi;

                return i;
            }
        }

        #endregion
    }
}
