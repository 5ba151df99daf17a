/*
 * Adds or edits a CPA, with the mode chosen by which constructor runs; both modes set the object
 * returned by Clone as DataContext and pass the original and the clone to CopyProperties on OK. A
 * template state flag decides whether settings come from a selected template, with the settings
 * and override grids disabled, or are entered by hand. checkTemplate sets the UI from that flag at
 * startup and btAktiverMal toggles it. Services are added, edited and removed through
 * CPAServiceDialog against the clone's Services collection. OK requires a CPA id that is not
 * already a key of _existingCPAIds, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using System.Windows.Forms;
using ActiveTemplateState = Galbemex.Samhandling.Link.LinkGUI.Admin.CPAServiceDialog.ActiveTemplateState;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	public partial class CPADialogNotInUse : Window
	{
		/// <summary>
		/// Add or Edit, fixed by the constructor; btOK_Click branches on it.
		/// </summary>
		DialogState dialogType;
		/// <summary>
		/// Whether a template drives the CPA settings; when it is Deactivated at OK, TemplateId is
		/// cleared.
		/// </summary>
		ActiveTemplateState activEnum;
		private IGalbemexLinkService ibw;
		/// <summary>
		/// Each constructor overwrites it, so it holds the service given to the most recently
		/// constructed dialog.
		/// </summary>
		public static IGalbemexLinkService static_ibw ;
		
		private ULebxmlCPA clonedULebxmlCPA;
		private readonly ULebxmlCPA originalULebxmlCPA;
		/// <summary>
		/// Lowercased CPA ids used as a case-insensitive set; every value stored is null.
		/// </summary>
		Dictionary<string,string> _existingCPAIds = new System.Collections.Generic.Dictionary<string, string>();		

		private ObservableCollection<ULebxmlCPATemplate> cpaTemplateList;
		
		/// <summary>
		/// Add mode: gives the clone a new ULebxmlOverride for the override bindings and template
		/// activation to write to, and starts with no template active.
		/// </summary>
		public CPADialogNotInUse(IGalbemexLinkService ibw, ULebxmlCPA newULebxmlCPA, Window owner)
		{
			this.Owner = owner;
			this.ibw = ibw;
			InitializeComponent();
			CPADialogNotInUse.static_ibw = ibw; 
			dialogType = DialogState.Add;
			
			this.originalULebxmlCPA = newULebxmlCPA;
			this.clonedULebxmlCPA = CommonTools_v1.Cloner.Clone(originalULebxmlCPA);
			clonedULebxmlCPA.EbxmlOverride = new ULebxmlOverride();
			this.DataContext = clonedULebxmlCPA;
			
			cpaTemplateList = new ObservableCollection<ULebxmlCPATemplate>();
			cbCPAMal.ItemsSource = cpaTemplateList;
			// With the state Deactivated this 1 is not kept: btOK_Click sets TemplateId to null
			// unless the state is Active at OK.
			clonedULebxmlCPA.TemplateId = 1;
			activEnum = ActiveTemplateState.Deactivated;
			checkTemplate();
			
			UpdateCertificate();
		
			servicesListView.ItemsSource = clonedULebxmlCPA.Services;
			
			// The value only supplies its enum type, so both receipt combos list every
			// enumUseFeature value.
			var sendRec = enumUseFeature.optional;
			cbSendReceipt.ItemsSource = Enum.GetValues(sendRec.GetType());
			cbSignReceipt.ItemsSource = Enum.GetValues(sendRec.GetType());
			
			
			
			// Runs after the clone exists, since the comparison reads the clone's CpaId.
			GetExistingCPAIds(ibw);
			
		}

			public CPADialogNotInUse(IGalbemexLinkService ibw, ObservableCollection<ULebxmlCPA> cpaList, ULebxmlCPA selectedCPA, Window owner)
		{
			this.Owner = owner;
			this.ibw = ibw;
			InitializeComponent();
			CPADialogNotInUse.static_ibw = ibw; 
			dialogType = DialogState.Edit;
			
			this.originalULebxmlCPA = selectedCPA;
			this.clonedULebxmlCPA = CommonTools_v1.Cloner.Clone(originalULebxmlCPA);
			this.DataContext = clonedULebxmlCPA;
			
			cpaTemplateList = new ObservableCollection<ULebxmlCPATemplate>();
			cbCPAMal.ItemsSource = cpaTemplateList;
			// A CPA without a TemplateId starts Deactivated with TemplateId set to 1; one that has
			// a TemplateId starts Active.
			if (!clonedULebxmlCPA.TemplateId.HasValue)
			{			
				clonedULebxmlCPA.TemplateId = 1;
				activEnum = ActiveTemplateState.Deactivated;
			}
			else
			{
				activEnum = ActiveTemplateState.Active;
			}			
			checkTemplate();
						
			
			UpdateCertificate();

			servicesListView.ItemsSource = clonedULebxmlCPA.Services;
			
			var sendRec = enumUseFeature.optional;
			cbSendReceipt.ItemsSource = Enum.GetValues(sendRec.GetType());
			cbSignReceipt.ItemsSource = Enum.GetValues(sendRec.GetType());
			
			GetExistingCPAIds(ibw);
			
		}

		/// <summary>
		/// For each entry of cpalist, the id matching the clone's own id is skipped, so an edited
		/// CPA can keep its id; with clone id "A1", an entry "a1" is skipped and "B2" is stored as
		/// "b2". When the clone has no id every entry is stored, and Dictionary.Add throws if two
		/// entries share an id ignoring case.
		/// </summary>
		private void GetExistingCPAIds(IGalbemexLinkService ibw)
		{
			ObservableCollection<ULebxmlCPA> cpalist = new ObservableCollection<ULebxmlCPA>();
			foreach (ULebxmlCPA cpaModel in cpalist)
			{
				if (clonedULebxmlCPA.CpaId == null || cpaModel.CpaId.ToLower() != clonedULebxmlCPA.CpaId.ToLower())
				{
					_existingCPAIds.Add(cpaModel.CpaId.ToLower(), null);
				}
			}
		}

		/// <summary>
		/// Shows the PublicAuthCred value in black with an Edit button, or a grey placeholder with
		/// an Add button when it is null.
		/// </summary>
		private void UpdateCertificate()
		{
			if (clonedULebxmlCPA.PublicAuthCred != null)
			{
				lbCertificateCommonId.Content = clonedULebxmlCPA.PublicAuthCred;
				btAddEditCerttificate.Content = "Edit";
				lbCertificateCommonId.Foreground = Brushes.Black;
			}else
			{
				lbCertificateCommonId.Content = "No certificate installed";
				lbCertificateCommonId.Foreground = Brushes.Gray;
				btAddEditCerttificate.Content = "Add";
			}
		}
		
		private void btOK_Click(object sender, RoutedEventArgs e)
		{
			// Reads the text box rather than the clone, so the check uses what is on screen.
			if (string.IsNullOrEmpty(tbCPAId.Text))
			{
				DialogHandler.Error("Please enter a CPA id for this CPA");
				return;
			}
			
			// Lowercasing makes the check ignore case: typing "ABC" is rejected when "abc" is in
			// the set.
			if (_existingCPAIds.ContainsKey(tbCPAId.Text.ToLower()))
			{
				DialogHandler.Error("A CPA with that CPA id already exists, please enter a unique CPA id for this CPA");
				return;
			}
			
			// Both modes clear TemplateId when no template is active and then pass the original
			// and the clone to CopyProperties.
			if (dialogType == DialogState.Add)
			{
				if (activEnum == ActiveTemplateState.Deactivated)
				{
					clonedULebxmlCPA.TemplateId = null;
				}
				CommonTools_v1.Cloner.CopyProperties(originalULebxmlCPA, clonedULebxmlCPA);
				
			}else if (dialogType == DialogState.Edit)
			{
				if (activEnum == ActiveTemplateState.Deactivated)
				{
					clonedULebxmlCPA.TemplateId = null;
				}
				CommonTools_v1.Cloner.CopyProperties(originalULebxmlCPA, clonedULebxmlCPA);
			}
			this.DialogResult = true;
		}
		
		private void btAddEditCerttificate_Click(object sender, RoutedEventArgs e)
		{
		}
		
		private void btRemoveCertificate_Click(object sender, RoutedEventArgs e)
		{
			// Clears the credential on the clone only, then refreshes the label and button.
			clonedULebxmlCPA.PublicAuthCred=null;
			UpdateCertificate();
		}
		
		/// <summary>
		/// Deactivating re-enables the settings and override grids. Activating needs a selected
		/// template; it copies the template's retry, acknowledgement, duplicate elimination and
		/// receipt values into the clone and disables both grids, so those values can't be changed
		/// by hand.
		/// </summary>
		private void btAktiverMal_Click(object sender, RoutedEventArgs e)
		{
			if (activEnum == ActiveTemplateState.Active)
			{
				activEnum = ActiveTemplateState.Deactivated;
				btAktiverMal.Content = "Activate template";
				btAktiverMal.FontWeight = FontWeights.Normal;
				tbAktivMal.Text = "<---- No template active ---->";
				CPASettingsGrid.IsEnabled=true;
				overrideGrid.IsEnabled=true;
			}else
			{
				if (cbCPAMal.SelectedItem == null)
				{
					return;
				}
				activEnum = ActiveTemplateState.Active;
				ULebxmlCPATemplate template = (ULebxmlCPATemplate)cbCPAMal.SelectedItem;
				btAktiverMal.Content = ">> Deactivate template <<";
				btAktiverMal.FontWeight = FontWeights.Bold;
				tbAktivMal.Text = "<---- " + template.Name + " ---->";
				this.clonedULebxmlCPA.RetryInterval = template.RetryInterval;
				this.clonedULebxmlCPA.Retries = template.Retries;
				this.clonedULebxmlCPA.RequestAcknowledgement = template.RequestAcknowledgement;
				this.clonedULebxmlCPA.RequestSignedAcknowledgement = template.RequestSignedAcknowledgement;
				this.clonedULebxmlCPA.DuplicateElimination = template.DuplicateElimination;
				// Writes into the clone's EbxmlOverride, which the Add constructor creates and the
				// Edit constructor takes from the cloned CPA.
				this.clonedULebxmlCPA.EbxmlOverride.SendReceipt = template.EbxmlOverride.SendReceipt;
				this.clonedULebxmlCPA.EbxmlOverride.SignReceipt = template.EbxmlOverride.SignReceipt;
				CPASettingsGrid.IsEnabled=false;
				overrideGrid.IsEnabled=false;
			}
		}
		
		/// <summary>
		/// Sets the button, label and grids to match activEnum without copying any template values;
		/// in the Active state the label shows an empty name when no template is selected.
		/// </summary>
		private void checkTemplate()
		{
			if (activEnum == ActiveTemplateState.Deactivated)
			{
				btAktiverMal.Content = "Activate template";
				btAktiverMal.FontWeight = FontWeights.Normal;
				tbAktivMal.Text = "<---- No template active ---->";
				CPASettingsGrid.IsEnabled=true;
				overrideGrid.IsEnabled=true;
			}else
			{
				ULebxmlCPATemplate template = (ULebxmlCPATemplate)cbCPAMal.SelectedItem;
				btAktiverMal.Content = ">> Deactivate template <<";
				btAktiverMal.FontWeight = FontWeights.Bold;
				tbAktivMal.Text = "<---- " + (template != null ? template.Name : string.Empty) + " ---->";
				CPASettingsGrid.IsEnabled=false;
				overrideGrid.IsEnabled=false;
			}
		}
		
		private void btServicesAdd_Click(object sender, RoutedEventArgs e)
		{
			ULebxmlService service = new ULebxmlService();
			
			// The new service joins the clone's Services only when the dialog returns true.
			CPAServiceDialog csd = new CPAServiceDialog(clonedULebxmlCPA, service, ibw, this);
			bool? result = csd.ShowDialog();
			if (result == true)
			{
				clonedULebxmlCPA.Services.Add(service);
			}
		}
		
		private void btServicesEdit_Click(object sender, RoutedEventArgs e)
		{
			ULebxmlService service = (ULebxmlService)servicesListView.SelectedItem;
			// Nothing happens when no service is selected; on true only the list view's layout is
			// refreshed.
			if (servicesListView.SelectedItem != null)
			{
				CPAServiceDialog csd = new CPAServiceDialog(clonedULebxmlCPA, service, ibw, this);
				bool? result = csd.ShowDialog();
				if (result == true)
				{			
					servicesListView.UpdateLayout();
				}
			}
		}
		
		private void btServicesRemove_Click(object sender, RoutedEventArgs e)
		{
			ULebxmlService service = (ULebxmlService)servicesListView.SelectedItem;
			if (servicesListView.SelectedItem != null)
			{
				// Removes the service from the clone's Services, which is the list view's item
				// source.
				clonedULebxmlCPA.Services.Remove(service);
																
			}			
		}
	}
}
