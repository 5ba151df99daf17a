/*
 * Makes the given ULadapterNoarkExchangeServer the DataContext of this control; unlike the Noark
 * exchange control, it keeps no URL preview.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for ProtocolSettingsNoarkServer.xaml
    /// </summary>
    public partial class ProtocolSettingsNoarkServer : UserControl
    {
        private readonly ULadapterNoarkExchangeServer _settings;

        public ProtocolSettingsNoarkServer(ULadapterNoarkExchangeServer settings)
        {
            InitializeComponent();
            // NaN width and height mean Auto, so the Stretch alignment below sizes the control to
            // its parent.
            Width = double.NaN;
            Height = double.NaN;

            VerticalAlignment = VerticalAlignment.Stretch;
            HorizontalAlignment = HorizontalAlignment.Stretch;

            _settings = settings;
            DataContext = _settings;
        }


        private void buttonTestConnection_Click(object sender, RoutedEventArgs e)
        {
        }

       
    }
}
