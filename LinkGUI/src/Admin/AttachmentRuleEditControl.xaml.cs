/*
 * Control that edits an attachment rule. On load, the rule-type combo box is filled with every
 * enumAttachmentHandlerType value. On each selection change, every type-specific settings panel is
 * collapsed and then the panel for the chosen type is shown. Only EPJ has a panel, so any other
 * type leaves all panels collapsed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class AttachmentRuleEditControl : System.Windows.Controls.UserControl
    {
        public AttachmentRuleEditControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(AttachmentRuleEditControl_Loaded);
        }

        void AttachmentRuleEditControl_Loaded(object sender, RoutedEventArgs e)
        {
            InitComboboxRuleType();
        }

        private void InitComboboxRuleType()
        {
            System.Collections.ObjectModel.ObservableCollection<object> attachmentHandlerTypes
                    = new System.Collections.ObjectModel.ObservableCollection<object>();

            // The values are stored as object, which is why the selection handler checks the
            // runtime type before casting back.
            foreach (var enumValue in Enum.GetValues(typeof(enumAttachmentHandlerType)))
                attachmentHandlerTypes.Add(enumValue);

            comboboxRuleType.ItemsSource = attachmentHandlerTypes;
        }

        private void comboboxRuleType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            HideAllSettingControls();

            // With no selection, all panels stay collapsed.
            if (comboboxRuleType.SelectedItem == null)
                return;

            // Guards the cast below against items that are not enumAttachmentHandlerType values.
            if( comboboxRuleType.SelectedItem.GetType() != typeof (enumAttachmentHandlerType))
                return;

            ShowSettingControl((enumAttachmentHandlerType) comboboxRuleType.SelectedItem);
        }

        private void ShowSettingControl(enumAttachmentHandlerType attachmentHandlerType)
        {
            // hide all setting controls
            HideAllSettingControls();

            // then show the selected one
            switch (attachmentHandlerType)
            {
                case enumAttachmentHandlerType.EPJ:
                {
                    EPJSettingControl.Visibility = Visibility.Visible;
                    break;
                }
                // Types without a settings panel show nothing.
                default:
                {
                    HideAllSettingControls();
                    break;
                }
            }
        }

        private void HideAllSettingControls()
        {
            EPJSettingControl.Visibility = Visibility.Collapsed;
        }
    }
}
