using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    /// <summary>
    /// A search phrase and an optional date range; Search or Enter raises SearchRequested. The
    /// to date covers its whole day.
    /// </summary>
    public partial class SimpleSearchControl : UserControl
    {
        public delegate void SearchRequestedEventHandler(object sender, string searchFrase, DateTime? fromDate, DateTime? toDate);

        public event SearchRequestedEventHandler SearchRequested;

        public SimpleSearchControl()
        {
            InitializeComponent();
            searchButton.Content = Properties.Resources.MessageSimpleSearchControl_SearchButtonText;
        }

        /// <summary>
        /// Empties the search box and shows the text in it as a hint until something is typed.
        /// </summary>
        public void HideSearchBoxAndSetText(string text)
        {
            searchTextBox.Text = string.Empty;
            searchHint.Text = text;
            searchHint.Visibility = Visibility.Visible;
        }

        private void SearchTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            searchHint.Visibility = string.IsNullOrEmpty(searchTextBox.Text) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void SearchTextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                RaiseSearchRequested();
            }
        }

        private void SearchButton_OnClick(object sender, RoutedEventArgs e)
        {
            RaiseSearchRequested();
        }

        private void RaiseSearchRequested()
        {
            if (SearchRequested == null)
            {
                return;
            }
            DateTime? to = toDatePicker.SelectedDate;
            if (to.HasValue)
            {
                to = to.Value.Date.AddDays(1).AddSeconds(-1);
            }
            SearchRequested(this, searchTextBox.Text.Trim(), fromDatePicker.SelectedDate, to);
        }
    }
}
