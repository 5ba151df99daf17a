/*
 * Edits an integration in a modal window whose controls are bound to a clone of the passed
 * ULintegration, so changes are made on the copy. The constructor makes the clone's two protocol
 * settings share one external client. It then adds the protocol-settings, electronic-id and
 * routing child controls and loads the organization list, and Window_Loaded closes the window when
 * that list is empty. btnOK_Click runs validation, the routing check and the folder check in turn.
 * Only after all three pass does it write the routing back, call Cloner.CopyProperties with the
 * original and the clone, store the original through the web service and set DialogResult to true.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.IO;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.Core;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for IntegrationDialog.xaml
    /// </summary>
    public partial class IntegrationDialog : System.Windows.Window
    {
        /// <summary>
        /// Bound as DataContext, and the child controls are handed parts of it, so every edit made
        /// in the window lands on this object.
        /// </summary>
        private ULintegration _clonedIntegration;
        /// <summary>
        /// The caller's object. btnOK_Click stores it and writes back the id the web service
        /// returns, which IntegrationListControl then uses to reselect the row.
        /// </summary>
        private ULintegration _originalIntegration;
        private ElectronicIdControl _electronicIdControl;
        private ObservableCollection<ULorg> _organizationCollection;
        private RoutingControl _routingControl;
        
        public IntegrationDialog(ULintegration ui, Window owner)
        {
            InitializeComponent();
            Owner = owner;
            _originalIntegration = ui;
            _clonedIntegration = Cloner.Clone(ui);
            DataContext = _clonedIntegration;
            _electronicIdControl = new ElectronicIdControl(_clonedIntegration.IntegrationIdents, true);
            ElectronicIdGrid.Children.Add(_electronicIdControl);

            //Two Integrations in a ULintegration HAS to a decided task.
            ULadapterExternalClient aec;
            // Makes InSetting and OutSetting share one ULadapterExternalClient. If Out is
            // External, its client is assigned to In; otherwise, if In is External, In's client
            // goes to Out; otherwise one new client is assigned to both. Example: In=External and
            // Out=AdapterHdd gives Out the client In already had.
            if (_clonedIntegration.OutSetting.ProtocolType == enumProtocolType.External)
            {
                aec = _clonedIntegration.OutSetting.AdapterExternalClient;
                _clonedIntegration.InSetting.AdapterExternalClient = aec;
            }
            else if (_clonedIntegration.InSetting.ProtocolType == enumProtocolType.External)
            {
                aec = _clonedIntegration.InSetting.AdapterExternalClient;
                _clonedIntegration.OutSetting.AdapterExternalClient = aec;
            }
            else
            {
                aec = new ULadapterExternalClient();
                _clonedIntegration.OutSetting.AdapterExternalClient = aec;
                _clonedIntegration.InSetting.AdapterExternalClient = aec;
            }

            ProtocolSettingsControl psInc = ProtocolSettingsControl.FromIntegration(_clonedIntegration.InSetting);
            gridProtocolSettingsFromIntegration.Children.Add(psInc);
            // Only the incoming control's protocol combo is hooked, so wsInfoGroupBox follows the
            // incoming protocol type alone.
            psInc.comboboxProtocolType.SelectionChanged += comboboxProtocolType_SelectionChanged;


            ProtocolSettingsControl psOut = ProtocolSettingsControl.ToIntegration(_clonedIntegration.OutSetting);
            gridProtocolSettingsToIntegration.Children.Add(psOut);

            //There is currently one Routing per integration
            if (_clonedIntegration.Routing == null)
            {
                // Ensures RoutingControl always receives a routing object; a missing one starts as
                // ULroutingPayloadImplicit, in line with the Payload method passed below.
                _clonedIntegration.Routing = new ULroutingPayloadImplicit();
            }

            _routingControl = new RoutingControl(_clonedIntegration.Routing, enumRoutingMethod.Payload, _clonedIntegration);
            TabRoutingGrid.Children.Add(_routingControl);

            FillOrgCombo();
        }

        private void comboboxProtocolType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Hidden first, so the box stays hidden for any selection outside the four listed
            // types and for any change that is not a single enumProtocolType.
            wsInfoGroupBox.Visibility = Visibility.Hidden;
            if (e.AddedItems.Count == 1)
            {
                if (e.AddedItems[0].GetType() == typeof(enumProtocolType))
                {
                    if ((enumProtocolType)e.AddedItems[0] == enumProtocolType.EsendexWS || (enumProtocolType)e.AddedItems[0] == enumProtocolType.CommfidesWS || (enumProtocolType)e.AddedItems[0] == enumProtocolType.PostenWS || (enumProtocolType)e.AddedItems[0] == enumProtocolType.OtherIntegrationPackage)
                    {
                        wsInfoGroupBox.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        private void FillOrgCombo()
        {
            // Without a web service the collection stays null, which Window_Loaded treats as
            // having no organizations.
            if (ULDataSources.WebService != null)
                _organizationCollection = ULDataSources.WebService.getOrgs();

            organizationComboBox.ItemsSource = _organizationCollection;
        }

        /// <summary>
        /// Each failed check returns before Cloner.CopyProperties and storeIntegration, so nothing
        /// is sent to the web service and DialogResult stays unset, which keeps the window open.
        /// </summary>
        private void btnOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!WindowValidator.Validate(this))
            {
                return;
            }

            //Special: The routing is more of a managed list. This makes sure that check for RoutingNull works _and_ 
            //that The original integration gets the defianition as wanted.
            if (_routingControl.isRoutingNull())
            {
                DialogHandler.Error(Properties.Resources.IntegrationDialog_ErrorNoRouting);
                return;
            }
            if (HddAdaptersUsesSameFolder())
            {
                DialogHandler.Error(Properties.Resources.IntegrationDialog_ErrorHddAdaptersUsesSameFolder);
                return;
            }
            
            // The routing control's RoutingSource replaces the clone's routing before the copy, so
            // the stored integration carries what the control holds.
            _clonedIntegration.Routing = _routingControl.RoutingSource;

            Cloner.CopyProperties(_originalIntegration, _clonedIntegration);

            //easy: Store stuff and update original
            _originalIntegration.IntegrationId = ULDataSources.WebService.storeIntegration(_originalIntegration);
            DialogResult = true;
        }

        /// <summary>
        /// True only when both sides are AdapterHdd and their Directory strings match ignoring
        /// case, e.g. C:\Data and c:\DATA.
        /// </summary>
        private bool HddAdaptersUsesSameFolder()
        {
            if ((_clonedIntegration.InSetting.ProtocolType == enumProtocolType.AdapterHdd)
                && (_clonedIntegration.OutSetting.ProtocolType == enumProtocolType.AdapterHdd)
                && (_clonedIntegration.InSetting.AdapterHdd.Directory.ToUpper() == _clonedIntegration.OutSetting.AdapterHdd.Directory.ToUpper()))
            {
                return true;
            }
            return false;
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Setting DialogResult on a modally shown window closes it and makes ShowDialog return
            // false, so IntegrationListControl.OpenDialog skips its refresh.
            if (_organizationCollection == null || _organizationCollection.Count == 0)
            {
                DialogHandler.Error(Properties.Resources.IntegrationDialog_ErrorNoOrgs);
                DialogResult = false;
            }

            SelectDefaultItem_organizationComboBox();
        }

        private void SelectDefaultItem_organizationComboBox()
        {
            // Picks the first organization only when the combo has no selection, leaving any
            // existing selection as it is.
            if (organizationComboBox.SelectedIndex == -1)
            {
                organizationComboBox.SelectedIndex = 0;
            }
        }

        private void buttonIncomingAttachmentRules_Click(object sender, RoutedEventArgs e)
        {
            // The rule dialog gets the clone's AttachmentSettingsList, so its changes sit on the
            // copy that btnOK_Click later copies and stores.
            AttachmentRuleListDialog frmDialog = new AttachmentRuleListDialog(this, _clonedIntegration.AttachmentSettingsList);            
            frmDialog.ShowDialog();
        }
    }
}
