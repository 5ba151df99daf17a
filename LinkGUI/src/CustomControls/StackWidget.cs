/*
 * Keeps keyed child elements in one grid, with at most one of them visible. AddWidget adds a
 * widget hidden, replacing any widget under the same key. Display shows the widget for a key and
 * refreshes it if it is IRefreshable.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    /// <summary>
    /// Holds widgets under a key and shows one of them at a time; a shown widget that is
    /// IRefreshable reloads its data.
    /// </summary>
    public class StackWidget : Grid
    {
        private readonly Dictionary<object, FrameworkElement> _widgets = new Dictionary<object, FrameworkElement>();

        public void AddWidget(object key, FrameworkElement widget)
        {
            FrameworkElement old;
            // A widget already held under this key is taken out of the grid first, so replacing it
            // leaves no stale child behind.
            if (_widgets.TryGetValue(key, out old))
            {
                Children.Remove(old);
            }
            _widgets[key] = widget;
            widget.Visibility = Visibility.Collapsed;
            Children.Add(widget);
        }

        public bool Contains(object key)
        {
            return _widgets.ContainsKey(key);
        }

        public void Display(object key)
        {
            foreach (var pair in _widgets)
            {
                // A key that is not held collapses every widget and leaves the frame empty.
                pair.Value.Visibility = Equals(pair.Key, key) ? Visibility.Visible : Visibility.Collapsed;
            }
            FrameworkElement shown;
            // Refresh runs after the visibility change on each call, even when the widget was
            // already showing.
            if (_widgets.TryGetValue(key, out shown) && shown is IRefreshable)
            {
                ((IRefreshable)shown).Refresh();
            }
        }
    }
}
