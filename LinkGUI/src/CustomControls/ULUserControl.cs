/*
 * Base user control with a helper that walks up the visual tree to find and return the containing
 * Window.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    public class ULUserControl : UserControl
    {
        public Window GetParentWindow()
        {
            return VisualUtilities.FindParent<Window>(this);

        }
    }
}
