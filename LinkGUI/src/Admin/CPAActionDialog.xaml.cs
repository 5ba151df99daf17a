/*
 * Lets the user edit an action in a modal window whose bindings and handlers all work on the
 * object returned by Clone, not on the action the caller passed in. The original and the clone go
 * to CopyProperties only when OK passes name validation. Four checkbox and text box pairs manage
 * the sender and receiver roles, where a checked box stands for a null role. UpdateCheckBoxes sets
 * the boxes from the clone at startup, a user click on a box clears its role, and typing text into
 * a role box unchecks its box. When the owning service has a template id, the detail grid is
 * disabled.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	public partial class CPAActionDialog : Window
	{
		/// <summary>
		/// The caller's action; after construction it is used only at OK, where it goes to
		/// CopyProperties.
		/// </summary>
		private readonly ULebxmlAction originalULebxmlAction;
		/// <summary>
		/// Working copy set as DataContext; every binding and handler in the window reads and
		/// writes this object.
		/// </summary>
		private ULebxmlAction clonedULebxmlAction;
		
		private IGalbemexLinkService ibw;

		private ObservableCollection<ULmessageType> messageTypeList;

		private readonly ULebxmlService orginialService;

		public CPAActionDialog(ULebxmlAction action, ULebxmlService service, IGalbemexLinkService ibw, Window owner)
		{
			// Owner and the service are stored before InitializeComponent, but the named controls
			// used below exist only after InitializeComponent has run.
			this.Owner = owner;
			this.ibw = ibw;
			InitializeComponent();
			
			this.originalULebxmlAction = action;
			this.clonedULebxmlAction = CommonTools_v1.Cloner.Clone(originalULebxmlAction);
			this.DataContext = clonedULebxmlAction;
			this.messageTypeList = new ObservableCollection<ULmessageType>();
			if (clonedULebxmlAction.MessageType == null && messageTypeList.Count > 0)
			{
				clonedULebxmlAction.MessageType = messageTypeList[0];
			}
			orginialService = service;
			// When the parent service uses a template, the action details can't be edited here
			// because the whole detail grid is disabled, though OK still works.
			if (orginialService.TemplateId.HasValue)
			{
				detailsGrid.IsEnabled = false;
			}
			// Must come after the clone is set, since each box's state is taken from one of its
			// role values.
			UpdateCheckBoxes();
		}
		private void btMainOK_Click(object sender, RoutedEventArgs e)
		{
			// Only null and empty names are rejected; a name made only of spaces passes.
			if (clonedULebxmlAction.Name == null || clonedULebxmlAction.Name == "")
			{
				DialogHandler.Error("Please enter a name for the action");
				return;
			}	
				// Reached only after validation, and this is the only place the original and the
				// clone go to CopyProperties.
				CommonTools_v1.Cloner.CopyProperties(originalULebxmlAction, clonedULebxmlAction);
			// Setting DialogResult closes a window shown with ShowDialog and makes that call
			// return true.
			this.DialogResult = true;
		}
		
		/// <summary>
		/// Click is raised by user clicks, not when IsChecked is set in code, so UpdateCheckBoxes
		/// and the text handler never clear a role through here. Checking a box sets its role to
		/// null; unchecking it leaves the role as it is.
		/// </summary>
		private void checkBoxHandler_Click(object sender, RoutedEventArgs e)
		{
			CheckBox cb = (CheckBox)sender;
			
			switch (cb.Name)
			{
				case "chkOurSenderRole":
					if (cb.IsChecked == true)
					{
						clonedULebxmlAction.OurSenderRole = null;
					}else
					{
						// avoid value when nothing
					}
					break;
					
				case "chkOurRecRole":
					if (cb.IsChecked == true)
					{
						clonedULebxmlAction.OurReceiverRole = null;
					}else
					{
						// avoid value when nothing
					}
					break;
					
				case "chkTheirSenderRole":
					if (cb.IsChecked == true)
					{
						clonedULebxmlAction.TheirSenderRole = null;
					}else
					{
						// avoid value when nothing
					}
					break;
					
				case "chkTheirRecRole":
					if (cb.IsChecked == true)
					{
						clonedULebxmlAction.TheirReceiverRole = null;
					}else
					{
						// avoid value when nothing
					}
					break;		
			}
		}
		
		/// <summary>
		/// Each role maps to its box: null gives checked, and any value, even an empty string,
		/// gives unchecked.
		/// </summary>
		private void UpdateCheckBoxes()
		{
			if (clonedULebxmlAction.OurSenderRole == null)
			{
				chkOurSenderRole.IsChecked = true;
			}else
			{
				chkOurSenderRole.IsChecked = false;
			}
			
			if (clonedULebxmlAction.OurReceiverRole == null)
			{
				chkOurRecRole.IsChecked = true;
			}else
			{
				chkOurRecRole.IsChecked = false;
			}
			
			if (clonedULebxmlAction.TheirSenderRole == null)
			{
				chkTheirSenderRole.IsChecked = true;
			}else
			{
				chkTheirSenderRole.IsChecked = false;
			}
			
			if (clonedULebxmlAction.TheirReceiverRole == null)
			{
				chkTheirRecRole.IsChecked = true;
			}else
			{
				chkTheirRecRole.IsChecked = false;
			}
			
		}
		
		/// <summary>
		/// Non-empty text in a role box unchecks the matching box; clearing the text does not check
		/// it again. Each case reads its named controls rather than sender, so the case string must
		/// match the text box name.
		/// </summary>
		private void textBoxHandler_TextChanged(object sender, TextChangedEventArgs e)
		{
			TextBox tb = (TextBox)sender;
			
			switch (tb.Name)
			{
				case "tbOurSenderRole":
					if (chkOurSenderRole.IsChecked == true && tbOurSenderRole.Text != "")				
					{
						chkOurSenderRole.IsChecked = false;
					}
					break;
					
				case "tbOurRecRole":
					if (chkOurRecRole.IsChecked == true && tbOurRecRole.Text != "")				
					{
						chkOurRecRole.IsChecked = false;
					}
					break;
					
				case "tbTheirSenderRole":
					if (chkTheirSenderRole.IsChecked == true && tbTheirSenderRole.Text != "")				
					{
						chkTheirSenderRole.IsChecked = false;
					}
					break;
					
				case "tbTheirRecRole":
					if (chkTheirRecRole.IsChecked == true && tbTheirRecRole.Text != "")				
					{
						chkTheirRecRole.IsChecked = false;
					}
					break;
			}
		}
	}
}
