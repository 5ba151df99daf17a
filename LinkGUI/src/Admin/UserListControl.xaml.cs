/*
 * Lists users from the web service and lets an administrator add, edit and remove them. Becoming
 * visible triggers UpdateList, which refreshes the static CacheIntegrations that the details
 * viewer reads, then reloads users and selects one by id. Add and edit both open UserDialog and
 * reload, selecting that user, when the dialog is confirmed. Remove refuses to delete the last
 * administrator while others remain, asks for confirmation, calls the web service and reloads.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using System.Linq;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class UserListControl
    {
        #region CONST
        /// <summary>
        /// Registered without metadata, so its default is null and it has no change callback.
        /// </summary>
        public static DependencyProperty SelectedUserProperty = DependencyProperty.Register(
            "SelectedUser",
            typeof(User),
            typeof(UserListControl)
            );
        #endregion

        #region PUBLIC PROPERTY
        public User SelectedUser
        {
            get { return (User)GetValue(SelectedUserProperty); }
            set { SetValue(SelectedUserProperty, value); }
        }
        #endregion

        #region PRIVATE VARIABLE
        private ObservableCollection<User> _userCollection;
        #endregion

        #region STATIC PROPERTY
        /// <summary>
        /// Static, so it is shared by every instance; UserDetailsViewerControl reads it to turn
        /// integration ids into names, and each parameterless UpdateList replaces it.
        /// </summary>
        public static ObservableCollection<ULintegration> CacheIntegrations { get; set; }
        #endregion

        #region CONSTRUCTOR
        public UserListControl()
        {
            InitializeComponent();
            Width = double.NaN;
            Height = double.NaN;

            _userCollection = new ObservableCollection<User>();

            IsVisibleChanged += UserListControl_IsVisibleChanged;
        }

        /// <summary>
        /// Fires on both showing and hiding; only showing reloads, so returning to the module picks
        /// up changes made elsewhere.
        /// </summary>
        private void UserListControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
                UpdateList();
        }
        #endregion


        #region PUBLIC FUNCTION
        /// <summary>
        /// Integrations are refreshed only here; UpdateList(int) reloads users alone.
        /// </summary>
        public void UpdateList()
        {
            CacheIntegrations = ULDataSources.WebService.getIntegrations();
            UpdateList(0);
        }

        /// <summary>
        /// When the web service is null, the previous collection is rebound unchanged before the
        /// selection by id.
        /// </summary>
        public void UpdateList(int userToSelect)
        {
            if (ULDataSources.WebService != null)
            {
                _userCollection = ULDataSources.WebService.GetUsers();
            }
            UserListView.ItemsSource = _userCollection;
            ListViewHelper.SelectUniqueId(UserListView, userToSelect);

        }
        #endregion

        #region GUI
        private void btnAddUser_Click(object sender, RoutedEventArgs e)
        {
            OpenDialog(new User());
        }

        private void btnEditUser_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected the cast yields null, which OpenDialog ignores.
            OpenDialog((User)UserListView.SelectedItem);
        }

        private void btnRemoveUser_Click(object sender, RoutedEventArgs e)
        {
            RemoveUser();
        }
        #endregion

        #region PRIVATE
        private void RemoveUser()
        {
            var selectedUser = UserListView.SelectedItem as User;
            if (selectedUser == null) return;

            if (RemoveUser(selectedUser))
                UpdateList();
        }

        /// <summary>
        /// Example: with users A (administrator) and B, removing A finds no other administrator and
        /// a count of 2 &gt; 1, so it is refused. If A is the only user, the count is 1 and removal
        /// goes ahead, leaving no users.
        /// </summary>
        private static bool RemoveUser(User user)
        {
            var usersWithAdministrative = ULDataSources.WebService.GetUsers();
            var administrators = usersWithAdministrative.Where(a => a.UserId != user.UserId && a.IsAdministrator);

            if (!administrators.Any() && usersWithAdministrative.Count > 1)
            {
                DialogHandler.Error(Properties.Resources.User_NeedAdministrator);
                return false;
            }
            if (!DialogHandler.Question(Properties.Resources.User_DeleteUser,
                                        Properties.Resources.User_DeleteUserSure))
                return false;

            // Reached only after both the administrator check and the confirmation pass; true
            // tells the caller to reload.
            ULDataSources.WebService.RemoveUser(user.UserId);
            return true;
        }

        #endregion

        private void OpenDialog(User user)
        {
            if (user == null) return;

            var userDialog = new UserDialog(user, GetParentWindow());
            // Reloads selecting user.UserId as it stands after the dialog, which for a new User is
            // whatever the dialog left in it.
            if (userDialog.ShowDialog() == true)
                UpdateList(user.UserId);
        }
    }
}
