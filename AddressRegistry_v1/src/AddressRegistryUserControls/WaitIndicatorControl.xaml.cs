using System.Windows;
using System.Windows.Controls;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    /// <summary>
    /// Covers a control while a web service call runs, with the time the last call took.
    /// </summary>
    public partial class WaitIndicatorControl : UserControl
    {
        /// <summary>
        /// Seconds the last call took, set by the caller when it returns.
        /// </summary>
        public static int EstimatedWebserviceCallDuration { get; set; }

        public WaitIndicatorControl()
        {
            InitializeComponent();
        }

        public void Start()
        {
            _xWaitTextBlock.Text = EstimatedWebserviceCallDuration > 0
                ? string.Format("Searching... (about {0} s)", EstimatedWebserviceCallDuration)
                : "Searching...";
            Visibility = Visibility.Visible;
        }

        public void Stop()
        {
            Visibility = Visibility.Collapsed;
        }
    }
}
