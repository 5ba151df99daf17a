using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin {
	/// <summary>
	/// Interaction logic for PartnerAgreementControl.xaml
	/// </summary>
	public partial class PartnerAgreementControl : UserControl {
		/// <summary>
		/// Holds the three agreement editors, keyed by agreement type; DisplayStackWidget shows the
		/// one for SelectedAgreementType.
		/// </summary>
		private readonly StackWidget _stackWidget;
		/// <summary>
		/// PlainControl, SymCryptControl and EbxmlControl each keep their own agreement object in
		/// their DataContext, and this control's DataContext is switched to one of them when the
		/// type changes.
		/// </summary>
		public PartnerAgreementPlainControl PlainControl;
		public PartnerAgreementSymCryptControl SymCryptControl;
		public PartnerAgreementEbxmlControl EbxmlControl;
		/// <summary>
		/// Set only by cbType_SelectionChanged; it decides which editor is shown and whose
		/// agreement becomes this control's DataContext.
		/// </summary>
		public enumAgreementType SelectedAgreementType;
		private readonly DialogMode _dialogMode;

		/// <summary>
		/// Reading this property changes the agreement: its override list is cleared and rebuilt
		/// from the checkbox and the two override comboboxes on every read. For example, if the box
		/// is checked and a message type is picked but no outserver is chosen, OutserverId stays 0,
		/// so the agreement returns with no override, even if it had one when it was loaded.
		/// </summary>
		public ULPartnerAgreement CurrentAgreement {
			get {
				var agreement = DataContext as ULPartnerAgreement;
				if (agreement == null)
					return null;

				agreement.OutserverMessageTypeOverride = null;

				// A null (indeterminate) checkbox state is handled like unchecked, so no override
				// is built.
				if (checkboxOverrideMessageType.IsChecked.HasValue) {
					if (checkboxOverrideMessageType.IsChecked.Value) {
						var itemToMake = new ULOutserverMessageTypeOverride();
						if (comboboxOverrideMessageType.SelectedItem != null)
							itemToMake.MessageType = ((ULmessageType) comboboxOverrideMessageType.SelectedItem).Keyword;
						var selectedOutserver = cbOutserverOverride.SelectedItem as ULoutserver;
						if (selectedOutserver != null)
							itemToMake.OutserverId = selectedOutserver.OutserverId;
						// An override is stored only when both a message type keyword and a
						// non-zero outserver are set, and never more than one entry.
						if (!string.IsNullOrEmpty(itemToMake.MessageType) && itemToMake.OutserverId != 0) {
							agreement.OutserverMessageTypeOverride = new ObservableCollection<ULOutserverMessageTypeOverride>();
							agreement.OutserverMessageTypeOverride.Add(itemToMake);
						}
					}
				}

				return agreement;
			}
		}

		/// <summary>
		/// Turns the agreement type into the text used in the settings group header.
		/// </summary>
		enumAgreementTypeConverter _converter = new enumAgreementTypeConverter();

		/// <summary>
		/// A null agreementToEdit opens the dialog in Add mode; otherwise it opens in Edit mode on
		/// that agreement. The three editors are created and registered before any combobox gets a
		/// selection, because changing the type selection reads their DataContext.
		/// </summary>
		public PartnerAgreementControl(ULPartnerAgreement agreementToEdit) {
			InitializeComponent();

			// NaN width and height let WPF size the control to its content.
			Width = double.NaN;
			Height = double.NaN;

			_stackWidget = new StackWidget();
			contentGrid.Children.Add(_stackWidget);

			CreateUserControls();
			AddUserControlsToStackWidget();

			cbOutserver.ItemsSource = GetOutservers();
			cbType.ItemsSource = Enum.GetValues(typeof (enumAgreementType));
			// Message types are fetched once and shared by the override and double-signing
			// comboboxes; without a web service both lists are empty.
			var messageTypes = ULDataSources.WebService == null ? null : ULDataSources.WebService.getMessageTypes();
			comboboxOverrideMessageType.ItemsSource = messageTypes;
			comboboxDoubleSigningMessageType.ItemsSource = messageTypes;
			cbOutserverOverride.ItemsSource = GetOutserversOverride();

			if (agreementToEdit == null) {
				_dialogMode = DialogMode.Add;

				cbOrganization.ItemsSource = GetOrganizations();

				// Add mode defaults to EBXML_2_0, the first organization and the first outserver
				// entry, which is the "use default" placeholder with id 0.
				SelectDefaultItem_cbType();
				SelectDefaultItem_cbOrganization();
				SelectDefaultItem_cbOutserver();
			} else {
				_dialogMode = DialogMode.Edit;

				// The agreement goes only to the editor for its own type; if its runtime class
				// does not match that type, `as` gives null and the editor gets no agreement.
				switch (agreementToEdit.AgreementType) {
					case enumAgreementType.PLAIN:
						PlainControl.DataContext = agreementToEdit as ULPartnerAgreementPlain;
						break;
					case enumAgreementType.SYMCRYPT:
						SymCryptControl.DataContext = agreementToEdit as ULPartnerAgreementSymCrypt;
						break;
					case enumAgreementType.EBXML_2_0:
						EbxmlControl.DataContext = agreementToEdit as ULPartnerAgreementEbxml;
						break;
				}

				// In Edit mode the organization and type are fixed, so the comboboxes are hidden
				// and read-only text is shown in their place.
				cbOrganization.Visibility = Visibility.Collapsed;
				textblockOrganizationName.Text = agreementToEdit.OrgName;
				textblockOrganizationName.Visibility = Visibility.Visible;

				// The type must still be selected while hidden, because that selection is what
				// sets this control's DataContext and shows the matching editor.
				cbType.SelectedItem = agreementToEdit.AgreementType;
				cbType.Visibility = Visibility.Collapsed;
				lblTypeName.Visibility = Visibility.Visible;

				// Only a positive stored id selects a real outserver; a null or non-positive id
				// falls back to the first entry, the default placeholder.
				if (agreementToEdit.OutserverId > 0 && agreementToEdit.OutserverId != null)
				{
					if(agreementToEdit.OutserverId != null)
						cbOutserver.SelectedValue = agreementToEdit.OutserverId;
				}
				else
					SelectDefaultItem_cbOutserver();

				// Only the first stored override is shown, which matches CurrentAgreement writing
				// back at most one.
				if (agreementToEdit.OutserverMessageTypeOverride != null &&
					agreementToEdit.OutserverMessageTypeOverride.Count > 0) {
					checkboxOverrideMessageType.IsChecked = true;
					var currentItem = agreementToEdit.OutserverMessageTypeOverride[0];
					comboboxOverrideMessageType.SelectedValue = currentItem.MessageType;
					cbOutserverOverride.SelectedValue = currentItem.OutserverId;
				}

				if (agreementToEdit.DoubleSigningMessages != null) {
					// The list is bound to the agreement's own collection, so add_OnClick and
					// remove_OnClick update the display directly.
					listBoxDoubleSigningMessageTypes.ItemsSource = agreementToEdit.DoubleSigningMessages;
				}

		    defaultForOutgoingCheckbox.IsChecked = agreementToEdit.IsDefaultOutgoing;
			}
		}

		/// <summary>
		/// Returns the outservers with a placeholder entry (id 0) at the top, or null when there is
		/// no web service. The previous cursor is restored in finally, so the wait cursor is
		/// cleared even if the call throws.
		/// </summary>
		private static ObservableCollection<ULoutserver> GetOutservers()
		{
			if (ULDataSources.WebService == null)
				return null;

			Cursor cursor = Mouse.OverrideCursor;
			try
			{
				Mouse.OverrideCursor = Cursors.Wait;
				ObservableCollection<ULoutserver> outservers = ULDataSources.WebService.getOutservers();
				var itemOutServerDefault = new ULoutserver {
					Name = Admin.Properties.Resources.PartnerAgreementControl_UseDefaultOutserver,
					OutserverId = 0,
				};
				// Index 0 is what SelectDefaultItem_cbOutserver picks, and
				// cbOutserver_SelectionChanged turns id 0 into a null OutserverId.
				outservers.Insert(0, itemOutServerDefault);
				return outservers;
			} finally
			{
				Mouse.OverrideCursor = cursor;
			}
		}

		private static ObservableCollection<ULorg> GetOrganizations()
		{
			if (ULDataSources.WebService == null)
				return null;

			Cursor cursor = Mouse.OverrideCursor;
			try {
				Mouse.OverrideCursor = Cursors.Wait;
				return ULDataSources.WebService.getOrgs();
			}
			finally
			{
				Mouse.OverrideCursor = cursor;
			}
		}

		private void CreateUserControls() {
			PlainControl = new PartnerAgreementPlainControl();
			SymCryptControl = new PartnerAgreementSymCryptControl();
			EbxmlControl = new PartnerAgreementEbxmlControl();
		}

		private void AddUserControlsToStackWidget() {
			_stackWidget.AddWidget(enumAgreementType.PLAIN, PlainControl);
			_stackWidget.AddWidget(enumAgreementType.SYMCRYPT, SymCryptControl);
			_stackWidget.AddWidget(enumAgreementType.EBXML_2_0, EbxmlControl);
		}

		/// <summary>
		/// Shows the editor for the selected type only if one was registered for it, and sets the
		/// group header to the type's text followed by the localized "Settings" word.
		/// </summary>
		private void DisplayStackWidget() {
			if (_stackWidget.Contains(SelectedAgreementType))
				_stackWidget.Display(SelectedAgreementType);

			gbSettings.Header = _converter.Convert(SelectedAgreementType, null, null, null) + " " + Admin.Properties.Resources.Common_Settings;
		}

		/// <summary>
		/// Each default is applied only when nothing is selected yet (index -1), so an existing
		/// selection is kept.
		/// </summary>
		private void SelectDefaultItem_cbOrganization() {
			if (cbOrganization.SelectedIndex == -1)
				cbOrganization.SelectedIndex = 0;
		}

		private void SelectDefaultItem_cbOutserver() {
			if (cbOutserver.SelectedIndex == -1)
				cbOutserver.SelectedIndex = 0;
		}

		private void SelectDefaultItem_cbType() {
			if (cbType.SelectedIndex == -1)
				cbType.SelectedValue = enumAgreementType.EBXML_2_0;
		}

		/// <summary>
		/// Organization changes are ignored in Edit mode, where the combobox is hidden and the
		/// organization is fixed.
		/// </summary>
		private void cbOrganization_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (_dialogMode != DialogMode.Add)
				return;

			var orgItem = cbOrganization.SelectedItem as ULorg;
			if (orgItem != null)
				StoreSelectedOrg(orgItem.OrgId, orgItem.Name);
		}

		/// <summary>
		/// The organization is written into all three editors' agreements, so it is kept if the
		/// user then switches type; editors whose DataContext is not an agreement are skipped.
		/// </summary>
		private void StoreSelectedOrg(int orgId, string orgName) {
			var userControlAgreement = PlainControl.DataContext as ULPartnerAgreement;
			if (userControlAgreement != null) {
				userControlAgreement.OrgId = orgId;
				userControlAgreement.OrgName = orgName;
			}

			userControlAgreement = SymCryptControl.DataContext as ULPartnerAgreement;
			if (userControlAgreement != null) {
				userControlAgreement.OrgId = orgId;
				userControlAgreement.OrgName = orgName;
			}

			userControlAgreement = EbxmlControl.DataContext as ULPartnerAgreement;
			if (userControlAgreement != null) {
				userControlAgreement.OrgId = orgId;
				userControlAgreement.OrgName = orgName;
			}
		}

		private void cbOutserver_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			var outserverItem = cbOutserver.SelectedItem as ULoutserver;

			if (outserverItem != null)
				StoreSelectedOutserver(outserverItem.OutserverId == 0 ? (int?) null : outserverItem.OutserverId);
		}

		/// <summary>
		/// Like StoreSelectedOrg, this updates every editor's agreement so the choice is kept
		/// across type changes.
		/// </summary>
		private void StoreSelectedOutserver(int? value) {
			var userControlAgreement = PlainControl.DataContext as ULPartnerAgreement;
			if (userControlAgreement != null) {
				userControlAgreement.OutserverId = value;
			}

			userControlAgreement = SymCryptControl.DataContext as ULPartnerAgreement;
			if (userControlAgreement != null) {
				userControlAgreement.OutserverId = value;
			}

			userControlAgreement = EbxmlControl.DataContext as ULPartnerAgreement;
			if (userControlAgreement != null) {
				userControlAgreement.OutserverId = value;
			}
		}

		private void cbType_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Selection events that add no item, or more than one, are ignored.
			if (e.AddedItems.Count != 1)
				return;

			// DataContext must change before the editor is displayed so that the shown editor and
			// CurrentAgreement refer to the same agreement.
			SelectedAgreementType = (enumAgreementType) e.AddedItems[0];
			
			ChangeDataContext();
			DisplayStackWidget();
		}

		private void ChangeDataContext() {
			ULPartnerAgreement userControlAgreement = null;
			switch (SelectedAgreementType) {
				case enumAgreementType.PLAIN:
					userControlAgreement = PlainControl.DataContext as ULPartnerAgreement;
					break;
				case enumAgreementType.SYMCRYPT:
					userControlAgreement = SymCryptControl.DataContext as ULPartnerAgreement;
					break;
				case enumAgreementType.EBXML_2_0:
					userControlAgreement = EbxmlControl.DataContext as ULPartnerAgreement;
					break;
			}

			// Becomes null if the editor for that type holds no ULPartnerAgreement, and
			// CurrentAgreement then returns null.
			DataContext = userControlAgreement;
		}

		private void checkboxOverrideMessageType_Checked(object sender, RoutedEventArgs e) {
			// These events can fire while the control is still loading, before the other named
			// elements are ready, so they are skipped until initialization ends.
			if (IsInitialized) {
				labelMessageType.IsEnabled = true;
				comboboxOverrideMessageType.IsEnabled = true;
				lblOutserverOverride.IsEnabled = true;
				cbOutserverOverride.IsEnabled = true;
			}
		}

		private void checkboxOverrideMessageType_Unchecked(object sender, RoutedEventArgs e) {
			if (IsInitialized) {
				labelMessageType.IsEnabled = false;
				comboboxOverrideMessageType.IsEnabled = false;
				lblOutserverOverride.IsEnabled = false;
				cbOutserverOverride.IsEnabled = false;
			}
		}

		/// <summary>
		/// Unlike GetOutservers, this list has no id 0 placeholder, because an override needs a
		/// real outserver.
		/// </summary>
		private static ObservableCollection<ULoutserver> GetOutserversOverride() {
			if (ULDataSources.WebService == null)
				return null;

			Cursor cursor = Mouse.OverrideCursor;
			try {
				Mouse.OverrideCursor = Cursors.Wait;
				return ULDataSources.WebService.getOutservers();
			} finally {
				Mouse.OverrideCursor = cursor;
			}
		}

		private void add_OnClick(object sender, RoutedEventArgs e) {
			var agreement = DataContext as ULPartnerAgreement;
			if (agreement != null && comboboxDoubleSigningMessageType.SelectedItem != null) {
				// The collection is created on first use, and the list box is bound to the new
				// instance so that added items appear.
				if(agreement.DoubleSigningMessages == null){
					agreement.DoubleSigningMessages = new ObservableCollection<ULDoubleSigningMessages>();
					listBoxDoubleSigningMessageTypes.ItemsSource = agreement.DoubleSigningMessages;
				}
				// Duplicates are skipped by comparing message type keywords, so adding the same
				// type twice leaves a single entry.
				var existing = agreement.DoubleSigningMessages.Where(mt => mt.MessageType == (string)comboboxDoubleSigningMessageType.SelectedValue).FirstOrDefault();
				if (existing == null)
					agreement.DoubleSigningMessages.Add(new ULDoubleSigningMessages(){MessageType = (string)comboboxDoubleSigningMessageType.SelectedValue});
			}
		}

		/// <summary>
		/// Removes only the item equal to the list box's SelectedValue, even when several items are
		/// selected.
		/// </summary>
		private void remove_OnClick(object sender, RoutedEventArgs e) {
			var agreement = DataContext as ULPartnerAgreement;
			if (agreement != null && listBoxDoubleSigningMessageTypes.SelectedItems.Count > 0) {
				foreach (var mt in agreement.DoubleSigningMessages) {
					if ((ULDoubleSigningMessages) listBoxDoubleSigningMessageTypes.SelectedValue == mt) {
						agreement.DoubleSigningMessages.Remove(mt);
						// Stopping right after the removal is needed because continuing the
						// foreach over a changed collection would throw.
						break;
					}
				}
			}
		}

    private void DefaultForOutgoingCheckbox_OnClick(object sender, RoutedEventArgs e)
    {
			var agreement = DataContext as ULPartnerAgreement;
			if (agreement != null)
			{
				// An indeterminate checkbox state is stored as false.
				agreement.IsDefaultOutgoing = defaultForOutgoingCheckbox.IsChecked ?? false;
			}
    }
	}
}
