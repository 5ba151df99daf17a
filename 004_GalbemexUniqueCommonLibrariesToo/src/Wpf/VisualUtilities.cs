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
        public static T FindParent<T>(DependencyObject child) where T : DependencyObject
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
    }
}
