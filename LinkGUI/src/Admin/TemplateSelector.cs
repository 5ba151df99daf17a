/*
 * Chooses a data template by item type, looking it up in the resources of the control assigned to
 * Window; other items fall back to the default selection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public class TemplateSelector : DataTemplateSelector
    {
        private UserControl _window;
        public override DataTemplate SelectTemplate(Object item, DependencyObject container)
        {
            if (item is ITreeViewAccess)
            {
                // Window must be set first, or _window is null here; FindResource throws if the
                // key is not found.
                return _window.FindResource("myTreeViewAccessTemplate") as DataTemplate;
            }
            if (item is CustomMenuItem)
            {
                return _window.FindResource("myMenuItemTemplate") as DataTemplate;
            }
            
            return base.SelectTemplate(item, container);
        }

        public UserControl Window
        {
            set { _window = value; }
        }
    }
}
