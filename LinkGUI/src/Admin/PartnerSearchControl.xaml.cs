/*
 * A search box that reports its trimmed text through SearchRequested, either at once on Return or
 * one second after the last keystroke. A placeholder box stands in while the real box is inactive.
 * Focusing the placeholder swaps the two boxes, and losing focus with empty text swaps them back.
 * _searchBoxIsActive gates the typing timer, and the search and clear buttons swap depending on
 * whether text is present. Escape or the clear button hides the box and then raises the event once
 * more with the cleared text.
 */
namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;

    public partial class PartnerSearchControl : UserControl
    {
        public delegate void SearchRequestedEventHandler(object sender, string searchFrase);

        public event SearchRequestedEventHandler SearchRequested;

        private bool _searchBoxIsActive;
        private readonly DispatcherTimer _timer;

        public PartnerSearchControl()
        {
            InitializeComponent();

            // The handler is only subscribed when a main window exists at construction; it stops
            // the timer when that window closes.
            if (Application.Current.MainWindow != null)
                Application.Current.MainWindow.Closed += MainWindow_Closed;

            // One-shot debounce: TextChanged restarts the timer and the tick stops it before
            // raising, so a burst of typing yields a single event.
            _timer = new DispatcherTimer();
            _timer.Interval = TimeSpan.FromSeconds(1);
            _timer.Tick += _timer_Tick;
        }

        void MainWindow_Closed(object sender, EventArgs e)
        {
            if (_timer != null)
            {
                _timer.Tick -= _timer_Tick;
                _timer.Stop();
            }

            if (Application.Current.MainWindow != null)
                Application.Current.MainWindow.Closed -= MainWindow_Closed;
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            RaiseSearchRequestedEvent();
        }

        private void textboxSearchText_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Return:
                    RaiseSearchRequestedEvent();
                    break;

                case Key.Escape:
                    ClearSearch();
                    break;
            }
        }

        private void textboxNoSearchText_GotFocus(object sender, RoutedEventArgs e)
        {
            UnhideSearchBox();
        }

        private void UnhideSearchBox()
        {
            _searchBoxIsActive = true;
            textboxSearchText.Visibility = Visibility.Visible;
            textboxSearchText.Focus();
            textboxNoSearchText.Visibility = Visibility.Hidden;
        }

        private void HideSearchBox()
        {
            if (!_searchBoxIsActive)
                return;
            // The flag drops before Text is cleared, so the TextChanged this triggers returns
            // early and does not restart the timer.
            _searchBoxIsActive = false;
            textboxSearchText.Text = null;
            // Focus moves away first so the box is not left focused while hidden.
            if (textboxSearchText.IsFocused)
                textboxSearchText.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
            textboxNoSearchText.Visibility = Visibility.Visible;
            textboxSearchText.Visibility = Visibility.Hidden;
            buttonSearch.Visibility = Visibility.Visible;
            buttonClearSearch.Visibility = Visibility.Hidden;
        }

        private void RaiseSearchRequestedEvent()
        {
            if (SearchRequested != null)
                SearchRequested(this, textboxSearchText.Text.Trim());

            // The buttons swap only for non-empty text; TextChanged swaps them back when the text
            // becomes empty.
            if (!String.IsNullOrEmpty(textboxSearchText.Text))
            {
                buttonSearch.Visibility = Visibility.Hidden;
                buttonClearSearch.Visibility = Visibility.Visible;
            }
        }

        private void textboxSearchText_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox _textBox = sender as TextBox;
            if (_textBox == null) return;

            // A typed search stays visible after focus leaves; only an empty box reverts to the
            // placeholder.
            if (String.IsNullOrEmpty(_textBox.Text))
                HideSearchBox();
        }

        private void textboxSearchText_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!_searchBoxIsActive) return;

            if (String.IsNullOrEmpty(textboxSearchText.Text))
            {
                buttonSearch.Visibility = Visibility.Visible;
                buttonClearSearch.Visibility = Visibility.Hidden;
            }

            // Stopping and then starting resets the full one-second interval.
            if (_timer.IsEnabled) _timer.Stop();
            _timer.Start();
        }

        private void buttonClearSearch_Click(object sender, RoutedEventArgs e)
        {
            ClearSearch();
        }

        public void ClearSearch()
        {
            HideSearchBox();
            RaiseSearchRequestedEvent();
        }
    }
}
