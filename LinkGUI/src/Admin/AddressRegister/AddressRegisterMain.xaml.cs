/*
 * Code-behind for the address register search window. Typing a term and clicking Search, or
 * pressing Return, asks the view model to search. The selected CommunicationParty can be handed to
 * the add-partner dialog of HERSearchMain. The view model is created before InitializeComponent
 * but only assigned as DataContext once the window has loaded. The three converters turn booleans
 * and parties into display text for the list bindings.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin.AddressRegister
{
    /// <summary>
    /// Interaction logic for AddressRegisterMain.xaml
    /// </summary>
    public partial class AddressRegisterMain
    {
        private readonly AddressRegisterViewModel _model;

        public AddressRegisterMain()
        {
            _model = new AddressRegisterViewModel();
            InitializeComponent();

            // DataContext is assigned in the Loaded handler, so the bindings only start reading
            // the model once the window has loaded.
            Loaded += delegate
                {
                    DataContext = _model;
                };
        }

        private void SearchButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The cursor in force before the search is saved so the finally block can put it back,
            // even if Search throws.
            var cursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                var searchKey = searchAllTextBox.Text;
                // A search only runs when the trimmed key has at least three characters. For
                // example, "  ab " trims to "ab" (length 2) and nothing happens, while "abc" is
                // searched.
                if (!string.IsNullOrEmpty(searchKey) && searchKey.Trim().Length > 2)
                {
                    _model.Search(searchKey.Trim());
                }
            }
            finally
            {
                Mouse.OverrideCursor = cursor;
            }
        }

        private void AddPartnerButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Nothing happens unless the selected list item is a CommunicationParty.
            var adrRegPartner = addressRegistryListView.SelectedItem as CommunicationParty;
            if (adrRegPartner != null)
            {
                // Set adress partner values in AddPartnerDialog
                var hersearch = new HERSearchMain();
                hersearch.StartAddPartnerDialog(adrRegPartner);
            }
        }

        private void SearchAllTextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Reuses the click handler and passes null arguments, which that handler never
                // reads.
                SearchButton_OnClick(null, null);
            }
        }
    }

    public class IsTrueConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boolean. True shows the localized Yes text and false shows an
            // empty cell.
            if ((bool)value)
                return Resources.Common_Yes;
            else
                return string.Empty;
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // These converters only work one way, from the source value to display text.
            throw new System.NotSupportedException();
        }
    }

    public class IsFalseConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Mirror of IsTrueConverter: false shows the localized No text and true shows nothing.
            if ((bool)value)
                return string.Empty;
            else
                return Resources.Common_No;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    public class NameConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects a CommunicationParty. With Name "A" and parent "B" the result is "A (B)",
            // and with no parent name it is just "A".
            var r = (CommunicationParty)value;
            if (string.IsNullOrEmpty(r.ParentOrganizationName))
                return r.Name;
            else
                return string.Format("{0} ({1})", r.Name, r.ParentOrganizationName);                        
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
