/*
 * Plugs the admin module into the GUI shell through IGUIModule, exposing a fixed id, a localized
 * name, a left frame, a main frame and an icon. The left frame is built around the same
 * StackWidget instance that MainFrame returns.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public class GUIAdminModule : IGUIModule
    {
        private readonly LeftFrame _lf;
        private readonly CustomControls.StackWidget _mf = new CustomControls.StackWidget();

        public GUIAdminModule()
        {
            _lf = new LeftFrame(_mf);
        }

        public string ModuleName
        {
            get { return Resources.LeftFrame_ModuleName_Admin; }
        }

        public string ModuleId
        {
            get { return "Admin1"; }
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
                // Each read loads the embedded PNG from MainWindow's assembly and builds a new
                // Image. DecodePixelWidth 12 decodes the image 12 pixels wide and scales the
                // height to keep the aspect ratio.
                var str = ResourceHelper.ReadEmbeddedResource("Galbemex.Samhandling.Link.LinkGUI.Core.icons.GUIAdminIcon.png", typeof(MainWindow).Assembly);
                var bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.StreamSource = str;
                bitmap.DecodePixelWidth = 12;
                bitmap.EndInit();
                return new Image { Source = bitmap };
            }
        }
    }
}
