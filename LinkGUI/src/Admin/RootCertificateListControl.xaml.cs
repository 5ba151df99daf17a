using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for RootCertificateListControl.xaml
    /// </summary>
    public partial class RootCertificateListControl : ULUserControl
    {
        
        /// <summary>
        /// Collection of root certificates currently displayed.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ULRootCertificate> _rootCertificateCollection;

        /// <summary>
        /// Initializes the list control.
        /// </summary>
        public RootCertificateListControl()
        {
            InitializeComponent();

            // The designer must not reach the web service, so sizing and the refresh-on-show
            // wiring only apply at runtime.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                // NaN leaves width and height on Auto, so the control fills the area its host
                // gives it.
                Width = double.NaN;
                Height = double.NaN;

                // Bind the control to the root certificate collection
                DataContext = _rootCertificateCollection;

                // The list is fetched each time the control becomes visible rather than once here,
                // so returning to this module always shows the current server state.
                IsVisibleChanged += new System.Windows.DependencyPropertyChangedEventHandler(RootCertificateListControl_IsVisibleChanged);
            }
        }

        #region Event handling

        /// <summary>
        /// Eventhandler for automatically updating display on visibility.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RootCertificateListControl_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                // The control is now visible, 
                UpdateDisplay();
            }
        }

        #endregion

        #region Gui event handling

        #region Buttons

        private void btAdd_Click(object sender, RoutedEventArgs e)
        {
            OpenDialog(new ULRootCertificate());
        }

        private void btEdit_Click(object sender, RoutedEventArgs e)
        {
            // List items route MouseDoubleClick to this handler (see the XAML), so the button's
            // enabled state is checked here for double-clicks as well.
            if (!btEdit.IsEnabled)
                return;

            // SelectedCA is null when nothing is selected; OpenDialog returns early in that case.
            OpenDialog(SelectedCA);
        }

        private void btRemove_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedCA == null)
                return;

            if (DialogHandler.Question(Properties.Resources.RootCertificateListControl_RemoveRootCertificate, Properties.Resources.RootCertificateListControl_RemoveRootCertificateAreYouNuts))
            {
                // Order matters: remove on the server, reload the list, then ask for the restart.
                ULDataSources.WebService.removeCA(SelectedCA.RootCertificateId);
                UpdateDisplay();
                RaiseServerRestart();
            }
        }

        #endregion

        #endregion

        #region Control logic

        /// <summary>
        /// Opens the root certificate dialog.
        /// </summary>
        /// <param name="ca">Given root certificate.</param>
        private void OpenDialog(ULRootCertificate ca)
        {
            if (ca == null)
                return;

            RootCertificateDialog dlg = new RootCertificateDialog(ca, GetParentWindow());

            bool? result = dlg.ShowDialog();

            // ShowDialog gives true only when the dialog set DialogResult; cancel or close gives
            // false or null, and then nothing is reloaded and no restart is raised.
            if (result == true)
            {
                // Reloads the list and reselects the added or edited certificate by its id.
                UpdateDisplay(ca.RootCertificateId);

                RaiseServerRestart();
            }
        }

        /// <summary>
        /// Raises the server restart routed event.
        /// </summary>
        public void RaiseServerRestart()
        {
            // Routed event, so any ancestor element can handle the restart request.
            var newEventArgs = new RoutedEventArgs(Core.ServerRestartRoutedEvent.ServerRestartEvent);

            this.RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Updates the displayed information.
        /// </summary>
        private void UpdateDisplay()
        {
            UpdateDisplay(0);
        }

        /// <summary>
        /// Updates the displayed information and finds the desired configuration item.
        /// </summary>
        /// <param name="caToSelect">Target configuration item to select.</param>
        private void UpdateDisplay(int caToSelect)
        {
            // Each refresh fetches a new collection instance, so ItemsSource must be reassigned to
            // show it.
            _rootCertificateCollection = ULDataSources.WebService.getCAs();

            listviewCA.ItemsSource = _rootCertificateCollection;

            // Runs after ItemsSource is set, so the item to select is already in the list.
            ListViewHelper.SelectUniqueId(listviewCA, caToSelect);
            
        }

        #endregion

        #region Properties

        public static DependencyProperty SelectedCAProperty = DependencyProperty.Register("SelectedCA", typeof(ULRootCertificate), typeof(RootCertificateListControl));
        /// <summary>
        /// The current selected configuration item.
        /// </summary>
        public ULRootCertificate SelectedCA
        {
            get { return (ULRootCertificate)GetValue(SelectedCAProperty); }
            set { SetValue(SelectedCAProperty, value); }
        }

        #endregion
    }
}
