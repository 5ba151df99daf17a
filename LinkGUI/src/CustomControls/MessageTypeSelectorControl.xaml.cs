/*
 * Shows a checkable list of message types loaded from the web service, two direction boxes for
 * incoming and outgoing, and a select-all box that follows the items. The list is filled once in
 * the constructor. Callers preset choices with SetSelectedMessages or SelectAll, read them back
 * through SelectedMessages and the direction properties, and call Validate to show or hide the
 * error labels.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Admin;
using Galbemex.Samhandling.Link.LinkGUI.Common;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls {
	/// <summary>
	/// Interaction logic for MessageTypeSelectorControl.xaml
	/// </summary>
	public partial class MessageTypeSelectorControl : UserControl {
		/// <summary>
		/// Pairs a message type with a Checked flag. It raises no change notifications, so setting
		/// Checked from code is not pushed to the displayed list.
		/// </summary>
		internal class CheckableULmessageType {
			public bool Checked { get; set; }
			public ULmessageType MessageType { get; set; }
			public CheckableULmessageType( ULmessageType messageType, bool isChecked ) {
				MessageType = messageType;
				Checked = isChecked;
			}
		}

		#region member variables
		/// <summary>
		/// Stays empty when no web service is available at construction.
		/// </summary>
		ObservableCollection<CheckableULmessageType> _messageTypes = new ObservableCollection<CheckableULmessageType>();
		#endregion
		#region public
		/// <summary>
		/// Enumerable.All returns true for an empty sequence, so this is true when no web service
		/// was available.
		/// </summary>
		public bool AllMessagesSelected {
			get {
				return _messageTypes.All( m => m.Checked );
			}
		}

		public IList<ULmessageType> SelectedMessages {
			get {
				return _messageTypes
					.Where( m => m.Checked )
					.Select( m => m.MessageType )
					.ToList();
			}
		}

		public bool IncomingMessages {
			get {
				// An indeterminate (null) IsChecked counts as not selected.
				return cbIncoming.IsChecked ?? false;
			}
			set {
				cbIncoming.IsChecked = value;
			}
		}

		public bool OutgoingMessages {
			get {
				return cbOutgoing.IsChecked ?? false;
			}
			set {
				cbOutgoing.IsChecked = value;
			}
		}

		/// <summary>
		/// Shows the indicator when valid is false, collapses it otherwise, and returns valid
		/// unchanged.
		/// </summary>
		public static bool validateInput( Label indicator, bool valid ) {
			indicator.Visibility = valid ? Visibility.Collapsed : Visibility.Visible;
			return valid;
		}

		public bool Validate() {
			var messageDirectionIndicator = gbMessageDirections.GetVisualChild<Label>();
			var messageTypeIndicator = gbMessageTypes.GetVisualChild<Label>();
			// Both checks are stored before the && so that each group's label is updated, even
			// when the other group is already invalid.
			var messageTypesVlid = validateInput( messageTypeIndicator, _messageTypes.Where( m => m.Checked ).Select( m => m.MessageType ).Any() );
			var messageDirectionsValid = validateInput( messageDirectionIndicator, ( cbOutgoing.IsChecked ?? false ) || ( cbIncoming.IsChecked ?? false ) );
			return messageTypesVlid && messageDirectionsValid;
		}
		#endregion
		#region constructor
		public MessageTypeSelectorControl() {
			InitializeComponent();
			// With no service, _messageTypes stays empty and lbMessageTypes is given no items
			// source.
			var service = ULDataSources.WebService;
			if ( service != null )
				PopulateMessageTypesList( service );
		}
		#endregion

		#region public
		/// <summary>
		/// Checks exactly the types whose Keyword equals one of the strings (case-sensitive) and
		/// unchecks the rest. For example, keywords {"A"} leaves only the type with Keyword "A"
		/// checked. keywords must not be null.
		/// </summary>
		public void SetSelectedMessages( IList<string> keywords ) {
			foreach( var messageType in _messageTypes ) {
				messageType.Checked = keywords.Any( k => k == messageType.MessageType.Keyword );
			}
			_cbSelectAll.IsChecked = AllMessagesSelected;
		}

		public void SelectAll() {
			foreach( var messageType in _messageTypes ) {
				messageType.Checked = true;
			}
			_cbSelectAll.IsChecked = AllMessagesSelected;
		}
		#endregion
		#region private

		/// <summary>
		/// Replaces the collection with one unchecked entry per service message type and binds the
		/// list to the new instance.
		/// </summary>
		private void PopulateMessageTypesList( IGalbemexLinkService service ) {
			_messageTypes = service.getMessageTypes()
				.Select( m => new CheckableULmessageType( m, false ) ).ToObservableCollection();
			lbMessageTypes.ItemsSource = _messageTypes;
		}

		#endregion

		private void _cbSelectAll_OnClick( object sender, RoutedEventArgs e ) {
			// An indeterminate select-all box counts as unchecked for every item.
			foreach( var messageType in _messageTypes ) {
				messageType.Checked = _cbSelectAll.IsChecked ?? false;
			}
			//Tvinger grafisk oppdatering av listen
			lbMessageTypes.ItemsSource = null;
			lbMessageTypes.ItemsSource = _messageTypes;
		}

		private void ButtonBase_OnClick( object sender, RoutedEventArgs e ) {
			// Re-derives the select-all box from the items.
			_cbSelectAll.IsChecked = AllMessagesSelected;
		}
	}
}
