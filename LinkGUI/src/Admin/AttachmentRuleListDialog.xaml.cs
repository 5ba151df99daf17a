/*
 * Shows a modal window bound to the given collection of attachment settings, so its XAML displays
 * those rules, and closes it with a true dialog result when the close button is pressed.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for AttachmentRuleListDialog.xaml
    /// </summary>
    public partial class AttachmentRuleListDialog : Window
    {
        public AttachmentRuleListDialog(Window owner, ObservableCollection<AttachmentSetting> attachmentSettings)
        {
            InitializeComponent();
            Owner = owner;
            DataContext = attachmentSettings;
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
