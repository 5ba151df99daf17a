using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    /// <summary>
    /// A check box that, once Enable has given it an interval, raises Tick at that interval while
    /// it is checked and the control is visible.
    /// </summary>
    public partial class AutoRefreshControl : UserControl
    {
        private readonly DispatcherTimer _timer = new DispatcherTimer();

        public event EventHandler Tick;

        public AutoRefreshControl()
        {
            InitializeComponent();
            _timer.Tick += (sender, e) =>
            {
                if (IsVisible && Tick != null)
                {
                    Tick(this, EventArgs.Empty);
                }
            };
        }

        public void Enable(int intervalInSeconds)
        {
            _timer.Interval = TimeSpan.FromSeconds(intervalInSeconds);
            checkBoxAutoRefresh.IsEnabled = true;
        }

        private void CheckBoxAutoRefresh_OnChanged(object sender, RoutedEventArgs e)
        {
            _timer.IsEnabled = checkBoxAutoRefresh.IsChecked == true;
        }
    }
}
