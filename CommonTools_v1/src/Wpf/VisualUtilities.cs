using System.Windows;
using System.Windows.Media;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Walks a WPF element tree.
    /// </summary>
    public static class VisualUtilities
    {
        /// <summary>
        /// The nearest element of type T above child, through the visual tree and, where an element
        /// has no visual parent, its logical parent; null when there is none.
        /// </summary>
        public static T FindParent<T>(this DependencyObject child) where T : DependencyObject
        {
            var current = child;
            while (current != null)
            {
                var parent = (current is Visual ? VisualTreeHelper.GetParent(current) : null) ?? LogicalTreeHelper.GetParent(current);
                if (parent is T)
                {
                    return (T)parent;
                }
                current = parent;
            }
            return null;
        }

        /// <summary>
        /// The first element of type T below parent in the visual tree, depth first; null when
        /// there is none.
        /// </summary>
        public static T GetVisualChild<T>(this DependencyObject parent) where T : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                var found = child as T ?? GetVisualChild<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
