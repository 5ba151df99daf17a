/*
 * Contract for a GUI module: a name, an id, main and left frame elements, and an icon.
 */
using System.Windows;
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Core
{
    public interface IGUIModule
    {
        string ModuleName { get; }
        string ModuleId { get; }
        FrameworkElement MainFrame { get; }
        FrameworkElement LeftFrame { get; }
        Image Icon { get; }
    }
}
