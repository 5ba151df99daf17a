/*
 * Shows the outservers fetched from the web service and lets the user add, edit or remove them,
 * reloading the list each time the control becomes visible. Add and edit open OutserverDialog,
 * passing it the default outserver found in the loaded collection. After a dialog ends with OK, or
 * after a confirmed removal, the list is reloaded and a ServerRestart routed event is raised so
 * that elements above this control can react. Removing the default outserver is refused.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Core;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class OutserverListControl
    {
        public ULoutserver SelectedOutserver
        {
            get { return (ULoutserver)GetValue(SelectedOutserverProperty); }
            set { SetValue(SelectedOutserverProperty, value); }
        }
        public static DependencyProperty SelectedOutserverProperty = DependencyProperty.Register("SelectedOutserver", typeof(ULoutserver), typeof(OutserverListControl));
        private ObservableCollection<ULoutserver> outserverCollection;

        public OutserverListControl()
        {
            InitializeComponent();
            // NaN lets the layout size the control to its container.
            Width = double.NaN;
            Height = double.NaN;

            outserverListView.DataContext = outserverCollection;
            IsVisibleChanged += OutserverListControl_IsVisibleChanged;
        }

        void OutserverListControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Reloads only when shown, not when hidden.
            if (IsVisible)
                UpdateList();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            var outserver = new ULoutserver();
            OpenDialog(outserver);
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            OpenDialog((ULoutserver) outserverListView.SelectedItem);
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            var outserver = (ULoutserver) outserverListView.SelectedItem;
            if (outserver == null) return;
            // The default check comes after the user confirms, so a refusal still follows the
            // question.
            if (DialogHandler.Question(Properties.Resources.outserverListControl_RemoveOutserver, Properties.Resources.outserverListControl_RemoveOutserverAreYouNuts))
            {
                if (outserver.IsDefaultOutserver)
                {
                    DialogHandler.Error(Properties.Resources.outserverListControl_RemoveDefaultOutserverNotAllowed);
                    return;
                }

                ULDataSources.WebService.removeOutserver(outserver.OutserverId);
                UpdateList();
                RaiseServerRestart();
            }
        }

        public void RaiseServerRestart()
        {
            var newEventArgs = new RoutedEventArgs(ServerRestartRoutedEvent.ServerRestartEvent);
            RaiseEvent(newEventArgs);
        }

        private void OpenDialog(ULoutserver outserver)
        {
            // Covers Edit with nothing selected.
            if (outserver == null)
                return;

            // The current default lets the dialog's rule decide whether "is default" may be
            // unchecked.
            var dialog = new OutserverDialog(outserver, GetParentWindow(), GetDefaultOutserver(outserverCollection));
            bool? dialogResult = dialog.ShowDialog();

            // Only an OK result (true) refreshes and raises the event; cancel or close (false or
            // null) changes nothing.
            if (dialogResult.GetValueOrDefault(false) && dialogResult.HasValue)
            {
                // The dialog wrote the stored id into the outserver, so even a newly added one can
                // be selected after reload.
                UpdateList(outserver.OutserverId);
                RaiseServerRestart();
            }
        }

        /// <summary>
        /// Returns the first outserver flagged default, or null if none is, in which case the
        /// dialog makes the edited one default.
        /// </summary>
        private static ULoutserver GetDefaultOutserver(ObservableCollection<ULoutserver> outserverCollection)
        {
            foreach (var outserver in outserverCollection)
                if (outserver.IsDefaultOutserver)
                    return outserver;

            return null;
        }

        private void UpdateList()
        {
            // Passes 0 as the id to select, used when no outserver was just saved.
            UpdateList(0);
        }

        private void UpdateList(int outserverToSelect)
        {
            // Replaces the collection reference, so later default lookups use the freshly loaded
            // list.
            outserverCollection = ULDataSources.WebService.getOutservers();
            outserverListView.ItemsSource = outserverCollection;
            ListViewHelper.SelectUniqueId(outserverListView, outserverToSelect);
        }
    }
}
