/*
 * Shows the postboxes returned by the web service in a list view and lets the user add, edit or
 * remove them. The list is reloaded whenever the control becomes visible, after a dialog is
 * accepted and after a removal. After a save it is reloaded with the saved postbox's id so that
 * row can be selected again. Each successful save or removal raises the server restart routed
 * event from this control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for PostboxListControl.xaml
    /// </summary>
    public partial class PostboxListControl : ULUserControl
    {
        public PostboxListControl()
        {
            InitializeComponent();

            // NaN width and height with stretch alignment let the control take its size from its
            // container instead of a fixed size.
            Width = double.NaN;
            Height = double.NaN;
            VerticalAlignment = VerticalAlignment.Stretch;
            HorizontalAlignment = HorizontalAlignment.Stretch;

            IsVisibleChanged += PostboxListControl_IsVisibleChanged;
        }

        private ObservableCollection<ULpostbox> postboxCollection;

        public static DependencyProperty SelectedPostboxProperty =
            DependencyProperty.Register("SelectedPostbox", typeof(ULpostbox), typeof(PostboxListControl));

        public ULpostbox SelectedPostbox
        {
            get { return (ULpostbox)GetValue(SelectedPostboxProperty); }
            set { SetValue(SelectedPostboxProperty, value); }
        }

        private void PostboxListControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Reloading only on becoming visible refreshes the data each time the user returns to
            // this view, not while it is hidden.
            if (IsVisible)
                UpdateList();
        }

        private void btAdd_Click(object sender, RoutedEventArgs e)
        {
            // A new, empty postbox goes through the same dialog as an edit of an existing one.
            OpenDialog(new ULpostbox());
        }

        private void btEdit_Click(object sender, RoutedEventArgs e)
        {
            // SelectedItem is null when no row is selected, and OpenDialog then returns without
            // showing anything.
            OpenDialog((ULpostbox)postboxListView.SelectedItem);
        }

        private void btRemove_Click(object sender, RoutedEventArgs e)
        {
            ULpostbox postbox = (ULpostbox)(postboxListView.SelectedItem);
            if (postbox == null)
                return;

            RemovePostbox(postbox);
        }

        private void OpenDialog(ULpostbox postbox)
        {
            if (postbox == null) return;

            PostboxDialog postboxDialog = new PostboxDialog(postbox, GetParentWindow());

            // ShowDialog returns a nullable bool, so a null result is treated the same as Cancel:
            // no reload and no restart event.
            if (postboxDialog.ShowDialog() ?? false)
            {
                UpdateList(postbox.PostboxId);
                RaiseServerRestart();
            }
        }

        private void RemovePostbox(ULpostbox postbox)
        {
            if (DialogHandler.Question(Properties.Resources.postboxListControl_RemovePostbox, Properties.Resources.postboxListControl_RemovePostboxAreYouNuts))
            {
                // The routing check runs only after the user confirms, and removal is refused
                // while the postbox is still used in routing.
                if (ULDataSources.WebService.hasRoutingPostbox(postbox.PostboxId))
                {
                    DialogHandler.Error(Properties.Resources.postboxListControl_PostboxUsedInRouting);
                    return;
                }

                ULDataSources.WebService.removePostbox(postbox.PostboxId);
                UpdateList();
                RaiseServerRestart();
            }
        }

        public void RaiseServerRestart()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ServerRestartRoutedEvent.ServerRestartEvent);
            RaiseEvent(newEventArgs);
        }

        private void UpdateList()
        {
            // Reloads with 0 as the id to select, rather than the id of any particular postbox.
            UpdateList(0);
        }

        private void UpdateList(int postboxToSelect)
        {
            // The whole collection is fetched again on each call and rebound, so the selection has
            // to be applied again afterwards.
            postboxCollection = ULDataSources.WebService.getPostboxes();
            postboxListView.ItemsSource = postboxCollection;

            ListViewHelper.SelectUniqueId(postboxListView, postboxToSelect);
        }
    }
}
