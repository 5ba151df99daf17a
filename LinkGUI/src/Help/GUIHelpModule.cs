/*
 * Provides the help module to the GUI through IGUIModule: a fixed id, a localized name, and an
 * icon. One MainFrame and one LeftFrame are created with the module and returned on every access.
 * The icon is rebuilt from an embedded PNG each time Icon is read.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Help
{
    public class GUIHelpModule : IGUIModule
    {
        private readonly MainFrame _mf = new MainFrame();
        private readonly LeftFrame _lf = new LeftFrame();

        public string ModuleName
        {
            get { return Properties.Resources.LeftFrame_ModuleName_Help; }
        }

        public string ModuleId
        {
            get { return "Help1"; }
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
                // The PNG is read from the assembly that defines MainWindow.
                var stream = ResourceHelper.ReadEmbeddedResource("Galbemex.Samhandling.Link.LinkGUI.Core.icons.GUIHelpIcon.png", Assembly.GetAssembly(typeof(MainWindow)));
                var image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = stream;
                // Setting only the width decodes the image at 12 pixels wide and scales the height
                // to keep the aspect ratio. The setting sits between BeginInit and EndInit so it
                // applies before the image loads.
                image.DecodePixelWidth = 12;
                image.EndInit();

                return new Image { Source = image };
            }
        }
    }
}
