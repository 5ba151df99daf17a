/*
 * Lets the user narrow integrations by organization. All organizations start checked.
 * RefreshIntegrationList shows only the integrations whose OrgId matches a checked organization,
 * checks exactly those, and clears the rest. It runs at construction and on every organization
 * click, and SelectedIntegrations reads the resulting Checked flags.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Common;
using Galbemex.Samhandling.Link.LinkGUI.Core;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls {
	public partial class OrgIntegrationSelector : UserControl {
		internal class CheckableObject {
			public bool Checked { get; set; }
			public object Item { get; set; }
			public CheckableObject( object item, bool isChecked ) {
				Item = item;
				Checked = isChecked;
			}
		}

		#region member variables
		readonly ObservableCollection<CheckableObject> _organizations;
		readonly ObservableCollection<CheckableObject> _integrations;
		#endregion

		#region public

		public IList<ULintegration> SelectedIntegrations {
			get {
				return _integrations
					.Where( i => i.Checked )
					.Select( i => (ULintegration)i.Item )
					.ToList();
			}
		}
		#endregion

		#region constructor
		public OrgIntegrationSelector() {
			InitializeComponent();

			// ULDataSources.WebService is used here without a null check.
			var integrations = ULDataSources.WebService.getIntegrations();

			_integrations = integrations.Select( o => new CheckableObject( o, false ) ).ToObservableCollection();

			var orgs = ULDataSources.WebService.getOrgs();

			// Organizations start checked, so the first refresh lists every integration that has a
			// matching organization.
			_organizations = orgs.Select( o => new CheckableObject( o, true ) ).ToObservableCollection();
			lbOrgs.ItemsSource = _organizations;

			RefreshIntegrationList();
		}

		private void CbOrgs_OnClick( object sender, RoutedEventArgs e ) {
			RefreshIntegrationList();
		}

		/// <summary>
		/// Example: org 1 is checked and org 2 is unchecked. An integration with OrgId 1 is listed
		/// and checked, while one with OrgId 2 is unchecked and hidden. An integration is added
		/// once for each checked organization with its OrgId. Any Checked changes on integrations
		/// are overwritten on each rebuild.
		/// </summary>
		private void RefreshIntegrationList() {
			var orgIntegrations = new ObservableCollection<CheckableObject>();
			foreach( var integration in _integrations ) {
				integration.Checked = false;
				foreach( var organization in _organizations ) {
					if( organization.Checked && ( (ULorg)organization.Item ).OrgId == ( (ULintegration)integration.Item ).OrgId ) {
						integration.Checked = true;
						orgIntegrations.Add( integration );
					}
				}
			}
			lbIntegrations.ItemsSource = orgIntegrations;
		}
		#endregion
	}
}
