/*
 * Edits the rule collection bound as DataContext in place. Add shows AttachmentRuleDialog on a new
 * AttachmentSetting and keeps it only if the dialog returns true. Edit hands the selected rule
 * itself to the dialog. Remove drops the selected rule.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// The attachment rules in DataContext (an ObservableCollection of AttachmentSetting); add and
    /// edit go through AttachmentRuleDialog.
    /// </summary>
    public partial class AttachmentRuleListControl : UserControl
    {
        public AttachmentRuleListControl()
        {
            InitializeComponent();
        }

        private ObservableCollection<AttachmentSetting> Rules
        {
            // Null when DataContext is not such a collection, and Add and Remove then do nothing.
            get { return DataContext as ObservableCollection<AttachmentSetting>; }
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            if (Rules == null)
            {
                return;
            }
            var rule = new AttachmentSetting();
            if (new AttachmentRuleDialog(rule, Window.GetWindow(this)).ShowDialog() == true)
            {
                Rules.Add(rule);
            }
        }

        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            var rule = listViewRules.SelectedItem as AttachmentSetting;
            if (rule != null)
            {
                new AttachmentRuleDialog(rule, Window.GetWindow(this)).ShowDialog();
                // The dialog works on the same object the collection holds, so nothing is
                // re-added, and Refresh redraws the rows so they show what the dialog changed.
                listViewRules.Items.Refresh();
            }
        }

        private void buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            var rule = listViewRules.SelectedItem as AttachmentSetting;
            if (rule != null && Rules != null)
            {
                Rules.Remove(rule);
            }
        }
    }
}
