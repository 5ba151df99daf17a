/*
 * Binds a ULadapterNoarkExchange to this control as its DataContext and copies its Url into a
 * preview text box, once on construction and again on each call to UpdateURLPreview.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for ProtocolSettingsNoark.xaml
    /// </summary>
    public partial class ProtocolSettingsNoark : UserControl
    {
        private readonly ULadapterNoarkExchange _settings;

        public ProtocolSettingsNoark(ULadapterNoarkExchange settings)
        {
            InitializeComponent();
            // NaN means Auto in WPF, so together with Stretch alignment the control fills its
            // parent.
            Width = double.NaN;
            Height = double.NaN;

            VerticalAlignment = VerticalAlignment.Stretch;
            HorizontalAlignment = HorizontalAlignment.Stretch;

            _settings = settings;
            DataContext = _settings;

            UpdateURLPreviewImpl();
        }

        private void UpdateURLPreviewImpl()
        {
            // Reads DataContext rather than _settings, so a null settings argument or a
            // DataContext of another type clears the preview instead of throwing.
            var exchange = DataContext as ULadapterNoarkExchange;
            if (exchange == null)
            {
                textboxURLPreview.Text = null;
                return;
            }
            textboxURLPreview.Text = exchange.Url;
        }

        private void buttonTestConnection_Click(object sender, RoutedEventArgs e)
        {
        }

        private void UpdateURLPreview(object sender, DataTransferEventArgs e)
        {
            UpdateURLPreviewImpl();
        }
    }
}
