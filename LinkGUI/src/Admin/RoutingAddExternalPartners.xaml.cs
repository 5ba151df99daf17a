/*
 * Window that adds partner-agreement endpoints to a routing node, working on a clone of it. The
 * constructor fetches partner agreements, keeps only those of the integration's organisation when
 * an integration is given, and shows either the list or an empty-state grid. On OK each selected
 * agreement is paired with its partner, looked up by id from a fresh partner fetch, and added to
 * the clone; the original and the clone are then passed to Cloner.CopyProperties before the window
 * closes with a true result.
 */
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

using System.Collections.ObjectModel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using System.Collections.Generic;
using System;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for RoutingAddExternalPartners.xaml
    /// </summary>
    public partial class RoutingAddExternalPartners : Window
    {
        private ULroutingNode orginalULroutingNode;
        private ULroutingNode clonedULroutingNode;

        private ObservableCollection<ULPartnerAgreement> _partnerAgreementList = new ObservableCollection<ULPartnerAgreement>();        

        public RoutingAddExternalPartners(ULroutingNode routingNode, ULintegration integration, Window owner)
        {
            Owner = owner;
            InitializeComponent();

            orginalULroutingNode = routingNode;
            // Endpoints chosen on OK are added to this copy rather than to the node passed in.
            clonedULroutingNode = Cloner.Clone<ULroutingNode>(orginalULroutingNode);

            _partnerAgreementList = ULDataSources.WebService.getPartnerAgreements();

            if (integration != null)
            {
                // The loop runs from the last index down so RemoveAt does not shift entries not
                // yet checked; with three agreements where only index 1 has another OrgId, indices
                // 2, 1 and 0 are visited and just index 1 is removed.
                for (int i = _partnerAgreementList.Count - 1; i >= 0; i--)
                {
                    var pa = _partnerAgreementList[i];
                    if (pa.OrgId != integration.OrgId)
                    {
                        _partnerAgreementList.RemoveAt(i);
                    }
                }
            }

            // Set the item source to the IntegrationList
            listBoxPartnerAgreements.ItemsSource = _partnerAgreementList;

            // Toggle which is visible
            if (_partnerAgreementList.Count > 0)
            {
                gridListBoxHasItems.Visibility = Visibility.Visible;
                gridListBoxNoItems.Visibility = Visibility.Hidden;
            }
            else
            {
                gridListBoxHasItems.Visibility = Visibility.Hidden;
                gridListBoxNoItems.Visibility = Visibility.Visible;
            }
        }
        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {   
            // Partners are fetched again here and indexed by PartnerId; Dictionary.Add throws if
            // the fetch returns the same id twice.
            var partners = ULDataSources.WebService.getPartners();

            Dictionary<int, ULpartner> partnerDictionary = new Dictionary<int, ULpartner>();
            foreach (var p in partners)
            {
                partnerDictionary.Add(p.PartnerId, p);
            }
            
            foreach (ULPartnerAgreement partnerAgreement in listBoxPartnerAgreements.SelectedItems)
            {
                // An agreement whose PartnerId is absent from the fetch aborts with an exception;
                // agreements handled before it are already in the clone, but CopyProperties is not
                // reached.
                if (!partnerDictionary.ContainsKey(partnerAgreement.PartnerId))
                    throw new Exception(String.Format("Unable to find partner belonging to partner agreement id ({0}). Looking for partner id ({1}).", partnerAgreement.PartnerAgreementId, partnerAgreement.PartnerId));

                var ep = new ULroutingEndpointPartnerAgreement(partnerDictionary[partnerAgreement.PartnerId], partnerAgreement);

                clonedULroutingNode.CompleteEndpointList.Add(ep);
            }
            
            // Also runs when nothing is selected, in which case the clone gets no new endpoints
            // and the dialog still returns true.
            Cloner.CopyProperties<ULroutingNode>(orginalULroutingNode, clonedULroutingNode);
                        
            DialogResult = true;
        }
    }
}
