/*
 * Lets an administrator pick an organization from an address-registry search list and add it as a
 * partner, unless a partner with the same HER ident already exists. The constructor subscribes to
 * the search control's event. Its handler maps the chosen organization into a new ULpartner and
 * asks the web service for partners holding the same HER ident. It then either shows an error
 * naming those partners or opens PartnerDialog, and a confirmed dialog raises the server-restart
 * routed event. StartAddPartnerDialog feeds a CommunicationParty into the same handler.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkBusiness.AddressRegistry;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class HERSearchMain : IAdminModule
    {
        public HERSearchMain()
        {
            InitializeComponent();
            _xSearchAllListControl.UpdateAddPartnerButtonText(Properties.Resources.HERSearchMain_AddPartnerToLink);

            // NaN width and height mean auto-size, so together with stretch alignment the module
            // fills its host.
            Width = double.NaN;
            Height = double.NaN;
            VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

            _xSearchAllListControl.SearchAllListControlEventHandler += new EventHandler<Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.SearchAllListControlArgs>(_xSearchAllListControl_SearchAllListControlEventHandler);
        }

        void _xSearchAllListControl_SearchAllListControlEventHandler(object sender, Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.SearchAllListControlArgs e)
        {
            // A selection without an organization is ignored and no dialog opens.
            if (e.Org == null)
                return;

            var partner = new ULpartner();
            ULpartner.FromAddressRegistry(e.Org, partner);

            // Only idents of type "HER" are checked for conflicts; a partner without one goes
            // straight to the dialog.
            var per_idents = partner.PartnerIdents.Where(i => i.TypeId == "HER");

            if (per_idents.Count() > 0)
            {
                // HER already exists on a partner
                var partners = ULDataSources.WebService.GetPartnersByIdent("HER", per_idents.First().Ident);

                // Only the first HER ident is looked up. If any partner already holds it, the
                // error lists every conflicting name, one per line prefixed with "- ", and the add
                // is aborted.
                if (partners.Count > 0)
                {
                    string partnerNames = Properties.Resources.ConflictPartner_ConflictPartnerColumn + " \n";
                    foreach (var p in partners)
                        partnerNames += "- " + p.Name + "\n";

                    DialogHandler.Error(Properties.Resources.ConflictPartner_Text + "\n " + partnerNames);
                    return;
                }
            }

            // The dialog is owned by the main window; only a true result raises the restart event,
            // while cancelling or closing leaves things as they were.
            var window = new PartnerDialog(partner, Application.Current.MainWindow);
            if (window.ShowDialog() == true)
                RaiseServerRestart();
        }

        /// <summary>
        /// Raises ServerRestartRoutedEvent.ServerRestartEvent from this element, so handlers along
        /// that event's route receive it.
        /// </summary>
        public void RaiseServerRestart()
        {
            var newEventArgs = new RoutedEventArgs(ServerRestartRoutedEvent.ServerRestartEvent);
            this.RaiseEvent(newEventArgs);
        }






        /// <summary>
        /// Maps the CommunicationParty to an Organization and runs the same conflict check and
        /// dialog as a list selection; the null sender is never read by the handler.
        /// </summary>
        public void StartAddPartnerDialog(CommunicationParty communicationParty)
        {
            Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses.Organization org = AddressRegisterHelper.MapSearchResultItemToOrganization(communicationParty);
            _xSearchAllListControl_SearchAllListControlEventHandler(null, new Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.SearchAllListControlArgs(org));
        }


        public string ModuleName
        {
            get { return Properties.Resources.Common_HERSearch; }
        }


        /// <summary>
        /// ModuleName is localized resource text, while ModuleId is a fixed string that does not
        /// change with language.
        /// </summary>
        public string ModuleId
        {
            get { return "soekHER"; }
        }
    }
}
