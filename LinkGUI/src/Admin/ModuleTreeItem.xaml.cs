/*
 * WPF user control code-behind; the constructor loads the control's XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class ModuleTreeItem : UserControl
    {
        public ModuleTreeItem()
        {
            // Elements named in the XAML are null until this call returns.
            InitializeComponent();
        }
    }
}
