/*
 * Plugs the message area into the GUI through IGUIModule. One StackWidget is the main frame. The
 * LeftFrame built around it adds the message view to that widget and then drives it. The icon is
 * decoded again from an embedded PNG each time the property is read.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

// ReSharper disable once CheckNamespace
namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public class GUIMessageModule : IGUIModule
    {
        //fields
        private readonly LeftFrame _lf;
        private readonly StackWidget _mf = new StackWidget();

        public GUIMessageModule()
        {
            // _mf is already set here because field initializers run before the constructor body;
            // the left frame needs it to register its message view.
            _lf = new LeftFrame(_mf);
        }

        //properties
        public string ModuleName
        {
            get { return Properties.Resources.LeftFrame_ModuleName_Message; }
        }

        public string ModuleId
        {
            get { return "Message1"; }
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
                // The image is looked up by its full manifest resource name in the assembly that
                // contains MainWindow.
                var resourceStream = ResourceHelper.ReadEmbeddedResource("Galbemex.Samhandling.Link.LinkGUI.Core.icons.GUIMessagesIcon.png",
                                                                         Assembly.GetAssembly(typeof(MainWindow)));
                var image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = resourceStream;
                // Only the width is given, so WPF decodes the bitmap at 12 pixels wide and scales
                // the height to keep the aspect ratio.
                image.DecodePixelWidth = 12;

                // StreamSource and DecodePixelWidth take effect only because they are set between
                // BeginInit and EndInit.
                image.EndInit();
                return new Image {Source = image};
            }
        }
    }
}
