/*
 * Registers the Drift module with the GUI shell through IGUIModule by supplying a display name, a
 * fixed id, two frames and a small icon. The module owns one StackWidget as its main frame, and
 * the left frame is built around that same widget, so both frames share one instance.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Drift.Properties;
using System.Windows.Media;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift {
    public class GUIDriftModule : IGUIModule {

        public GUIDriftModule() {
            // The _mf field initializer runs before this constructor body, so the LeftFrame
            // receives the already created StackWidget rather than null.
            _lf = new LeftFrame(_mf);
        }

        public string ModuleName {
            get { return LinkGUI.Drift.Properties.Resources.LeftFrame_ModuleName_Drift; }
        }

        public string ModuleId {
            get { return "Drift1"; }
        }

        public FrameworkElement MainFrame { get { return _mf; } }
        public FrameworkElement LeftFrame { get { return _lf; } }


        readonly LeftFrame _lf;
        readonly StackWidget _mf = new StackWidget();
        
        public Image Icon
        {
            get {
                // Each read of Icon loads and decodes the embedded PNG again and returns a new
                // Image.
                var bitmap = new BitmapImage();
                using (var stream = ResourceHelper.ReadEmbeddedResource("Galbemex.Samhandling.Link.LinkGUI.Drift.GUIDriftIcon.png",
                                                  Assembly.GetAssembly(GetType()))) {
                    bitmap.BeginInit();
                    bitmap.StreamSource = stream;
                    bitmap.UriSource = null;
                    bitmap.DecodePixelWidth = 21;
                    bitmap.DecodePixelHeight = 21;
                    // OnLoad decodes the whole image during EndInit, which is needed because the
                    // resource stream is disposed when the using block ends.
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.EndInit();
                    return new Image {Stretch = Stretch.Fill, Source = bitmap};
                }
            }
        }
    }
}
