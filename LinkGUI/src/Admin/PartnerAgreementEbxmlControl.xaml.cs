/*
 * Shows an ebXML agreement form whose CPP template combo is filled from the web service once, in
 * the constructor. When the DataContext is replaced later, the combo selects the template with the
 * agreement's CppTemplateId. On Loaded, an agreement with no template gets the first item.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;


namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for PartnerAgreementEbxml.xaml
    /// </summary>
    public partial class PartnerAgreementEbxmlControl
    {
        public PartnerAgreementEbxmlControl()
        {
            InitializeComponent();
            DataContext = new ULPartnerAgreementEbxml();
            Width = double.NaN;
            Height = double.NaN;
            FillCombo_cbCppTemplate();
            // Subscribed after the initial DataContext is set, so only later replacements trigger
            // the selection.
            DataContextChanged += PartnerAgreementEbxmlControl_DataContextChanged;
        }

        void PartnerAgreementEbxmlControl_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            SelectItem_cbCppTemplate();
        }

        private void FillCombo_cbCppTemplate()
        {
            ObservableCollection<ULPartnerAgreementEbxmlTemplate> templates = null;

            // Without a web service the ItemsSource stays null and SelectItem_cbCppTemplate
            // returns early.
            if (ULDataSources.WebService != null)
                templates = ULDataSources.WebService.getCppTemplates();

            cbCppTemplate.ItemsSource = templates;
        }

        private void SelectItem_cbCppTemplate()
        {
            var ebxmlAgreement = DataContext as ULPartnerAgreementEbxml;
            if (ebxmlAgreement == null)
            {
                return;
            }

            if (ebxmlAgreement.Cppa.CppTemplate == null)
            {
                return;
            }

            if (cbCppTemplate.ItemsSource == null)
            {
                return;
            }

            // Matched by CppTemplateId rather than by reference; with no match the current
            // selection is left unchanged.
            foreach (ULPartnerAgreementEbxmlTemplate item in cbCppTemplate.ItemsSource)
            {
                if (item.CppTemplateId == ebxmlAgreement.Cppa.CppTemplate.CppTemplateId)
                {
                    cbCppTemplate.SelectedItem = item;
                    break;
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            SelectDefaultTemplate();
        }

        private void SelectDefaultTemplate()
        {
            var ebxmlAgreement = DataContext as ULPartnerAgreementEbxml;
            if (ebxmlAgreement == null)
            {
                return;
            }

            // Only agreements without a template get a default; an existing template is kept.
            if (ebxmlAgreement.Cppa.CppTemplate == null)
            {
                cbCppTemplate.SelectedIndex = 0;
            }
        }
    }
}
