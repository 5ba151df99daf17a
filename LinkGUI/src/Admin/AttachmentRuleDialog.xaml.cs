/*
 * Modal dialog that edits an AttachmentSetting given as DataContext. OK closes it with a true
 * result only when validation of the edit control passes.
 */
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for AttachmentRuleDialog.xaml
    /// </summary>
    public partial class AttachmentRuleDialog
    {
        public AttachmentRuleDialog(AttachmentSetting rule, Window owner)
        {
            Owner = owner;
            InitializeComponent();
            DataContext = rule;
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // When validation fails the dialog stays open and DialogResult stays unset.
            if (WindowValidator.Validate(attachmentRuleEditControl) == false)
                return;    

            this.DialogResult = true;
        }
    }
}
