/*
 * User control that edits the custom attachment search folders of the AttachmentSetting supplied
 * as its DataContext. Add and Edit let the user pick a folder with the Windows Forms folder
 * browser and then change CustomLocations.SearchFolders. Remove deletes the selected entry. The
 * Edit and Remove buttons are enabled only while the folder list is enabled and has a selection,
 * and this is checked again on load and on every selection change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;


namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class AttachmentLocationHDDControl : System.Windows.Controls.UserControl
    {
        public AttachmentLocationHDDControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(AttachmentLocationHDDControl_Loaded);
            listboxFolders.SelectionChanged += new SelectionChangedEventHandler(listboxFolders_SelectionChanged);
        }

        void AttachmentLocationHDDControl_Loaded(object sender, RoutedEventArgs e)
        {
            EnableButtons();
        }

        /// <summary>
        /// Throws when DataContext is not an AttachmentSetting, including when it is null, so code
        /// that gets past this property works with a real setting.
        /// </summary>
        public AttachmentSetting CurrentDataContext
        {
            get 
            {
                var context = this.DataContext as AttachmentSetting ;
                if( context == null)
                    throw new Exception("Internal error: DataContext not set.");
                else
                    return context;
            }
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            if( CurrentDataContext == null)
                return;

            // Create dialog
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            // Show dialog
            if(dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            string seletedPath = dlg.SelectedPath;
            // A cancelled dialog or an empty path leaves the list unchanged.
            if( string.IsNullOrEmpty(seletedPath))
                return;
            // A folder that is already in the list is not added twice. Instead it is selected, so
            // the user sees the existing entry.
            if( CurrentDataContext.CustomLocations.SearchFolders.Contains(seletedPath))
            {
                // already selected an folder that exists in the listbox
                listboxFolders.SelectedItem = seletedPath;
                return;
            }
            CurrentDataContext.CustomLocations.SearchFolders.Add(seletedPath);
        }

        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            if( CurrentDataContext == null)
                return;

            if( listboxFolders.SelectedItem == null)
                return;

            // Create dialog
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            // Set initial path
            dlg.SelectedPath = (string)listboxFolders.SelectedItem;

            // Show dialog
            if(dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            string seletedPath = dlg.SelectedPath;
            // A cancelled or empty choice leaves the existing entry as it was.
            if( string.IsNullOrEmpty(seletedPath))
                return;
     
            // An edit is done as a remove followed by an add. The old path is read from the
            // selection before the collection changes.
            CurrentDataContext.CustomLocations.SearchFolders.Remove((string)listboxFolders.SelectedItem);
            CurrentDataContext.CustomLocations.SearchFolders.Add(seletedPath);
        }

        private void buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            if( listboxFolders.SelectedItem == null)
                return;

            CurrentDataContext.CustomLocations.SearchFolders.Remove((string)listboxFolders.SelectedItem);
        }


        void listboxFolders_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            EnableButtons();
        }

        private void EnableButtons()
        {
            // When the list is disabled, both buttons are disabled whatever the selection is.
            if( listboxFolders.IsEnabled == false)
            {
                buttonEdit.IsEnabled = false;
                buttonRemove.IsEnabled = false;
                return;
            }

            // Edit and Remove act on the selected path, so both stay off while nothing is
            // selected.
            if( listboxFolders.SelectedItem == null)
            {
                buttonEdit.IsEnabled = false;
                buttonRemove.IsEnabled = false;
                return;
            }

            buttonEdit.IsEnabled = true;
            buttonRemove.IsEnabled = true;
        }
    }
}
