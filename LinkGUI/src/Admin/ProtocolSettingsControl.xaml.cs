/*
 * Lets an administrator pick an adapter's protocol from a fixed list and edit that protocol's
 * settings. Each public factory passes one of the ProtocolChoices arrays to the private
 * constructor, which fills the combo box. Each change of selection then writes the chosen type
 * into the adapter and swaps in a settings panel. That panel is given the matching section of the
 * same ULadapter, so the panel's edits apply to the adapter passed in.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// The protocol of one adapter, chosen among those its place allows, and below it the settings
    /// panel of that protocol, which edits the adapter's section for it.
    /// </summary>
    public partial class ProtocolSettingsControl : UserControl
    {
        /// <summary>
        /// The adapter being edited: the selection handler writes its ProtocolType, and each
        /// settings panel is given one of its sections.
        /// </summary>
        private readonly ULadapter _adapter;

        private ProtocolSettingsControl(ULadapter adapter, params enumProtocolType[] protocolTypes)
        {
            InitializeComponent();
            labelProtocol.Content = Properties.Resources.ProtocolSettingsControl_Protocol;
            _adapter = adapter;
            comboboxProtocolType.ItemsSource = protocolTypes;
            // Keeps the adapter's own protocol when the list offers it and otherwise falls back to
            // the first entry; for example, a Postbox adapter set to Smtp shows Pop3.
            // protocolTypes[0] needs a non-empty list, and each ProtocolChoices array passed by
            // the factories has entries.
            comboboxProtocolType.SelectedItem = protocolTypes.Contains(adapter.ProtocolType) ? adapter.ProtocolType : protocolTypes[0];
        }

        /// <summary>How an integration hands messages to the server.</summary>
        public static ProtocolSettingsControl FromIntegration(ULadapter adapter)
        {
            return new ProtocolSettingsControl(adapter, ProtocolChoices.FromIntegration);
        }

        /// <summary>How the server hands messages to an integration.</summary>
        public static ProtocolSettingsControl ToIntegration(ULadapter adapter)
        {
            return new ProtocolSettingsControl(adapter, ProtocolChoices.ToIntegration);
        }

        /// <summary>How an outserver sends messages to partners.</summary>
        public static ProtocolSettingsControl Outserver(ULadapter adapter)
        {
            return new ProtocolSettingsControl(adapter, ProtocolChoices.Outserver);
        }

        /// <summary>Where a postbox receives messages from partners.</summary>
        public static ProtocolSettingsControl Postbox(ULadapter adapter)
        {
            return new ProtocolSettingsControl(adapter, ProtocolChoices.Postbox);
        }

        private void comboboxProtocolType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when nothing is chosen, and the unboxing cast below would then
            // throw.
            if (comboboxProtocolType.SelectedItem == null)
            {
                return;
            }
            var selected = (enumProtocolType)comboboxProtocolType.SelectedItem;
            _adapter.ProtocolType = selected;
            // Cleared first so the grid holds only the panel for the current selection.
            gridSettings.Children.Clear();
            gridSettings.Children.Add(CreateSettingsPanel(selected));
        }

        /// <summary>
        /// Maps a protocol to its panel and gives that panel the adapter section for the protocol.
        /// Any other type, Hspro and Bupdata among them, gets the unknown-protocol panel.
        /// </summary>
        private UIElement CreateSettingsPanel(enumProtocolType protocolType)
        {
            switch (protocolType)
            {
                case enumProtocolType.NoProtocol:
                    return new ProtocolSettingsNoProtocol();
                case enumProtocolType.Webservices:
                    return new ProtocolSettingsWebservices(_adapter.AdapterExternalClient);
                case enumProtocolType.Hdd:
                    return new ProtocolSettingsHdd(_adapter.AdapterHdd);
                case enumProtocolType.Pop3:
                    return new ProtocolSettingsPop3(_adapter.AdapterPop3);
                case enumProtocolType.Smtp:
                    return new ProtocolSettingsSmtp(_adapter.AdapterSmtp);
                case enumProtocolType.Noark:
                    return new ProtocolSettingsNoark(_adapter.AdapterNoarkExchange);
                case enumProtocolType.NoarkServer:
                    return new ProtocolSettingsNoarkServer(_adapter.AdapterNoarkExchangeServer);
                case enumProtocolType.Profil:
                    return new ProtocolSettingsProfil(_adapter.AdapterProfil);
                case enumProtocolType.Opus:
                    return new ProtocolSettingsOpus(_adapter.AdapterOpus);
                case enumProtocolType.OpusWs:
                    return new ProtocolSettingsOpusWs(_adapter.AdapterOpusWs);
                case enumProtocolType.EDIStor:
                    return new ProtocolSettingsFtp(_adapter.AdapterFtp);
                default:
                    return new ProtocolSettingsUnknownProtocol();
            }
        }
    }
}
