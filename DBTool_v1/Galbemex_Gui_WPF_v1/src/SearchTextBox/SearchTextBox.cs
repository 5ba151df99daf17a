/*
 * Turns the Enter key into a bubbling Search routed event. The CLR event Search only forwards to
 * AddHandler and RemoveHandler on SearchEvent, so handlers attached in XAML or in code share one
 * list.
 */
namespace Galbemex.Unique.Common.Libraries.GUI.Galbemex_Gui_WPF_v1.SearchTextBox
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// A text box that raises Search when Enter is pressed; the handler reads Text.
    /// </summary>
    public class SearchTextBox : TextBox
    {
        public static readonly RoutedEvent SearchEvent =
            EventManager.RegisterRoutedEvent("Search", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SearchTextBox));

        public event RoutedEventHandler Search
        {
            add { AddHandler(SearchEvent, value); }
            remove { RemoveHandler(SearchEvent, value); }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                RaiseEvent(new RoutedEventArgs(SearchEvent));
                // Enter is marked handled and base is skipped, so the TextBox itself never
                // processes that key.
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
