/*
 * WPF user control that lets the user pick an LDAP address, download certificates from it and mark
 * one for encryption or signing. The combo box holds repository entry names. Choosing one clears
 * the address box, and UpdateLdapUrlValue rebuilds the address from that entry's value, ENHvalue
 * and a closing ")". _autoFilledUrl records the text the control wrote itself, so automatic
 * updates replace only that text and never a typed address. The download button reads the address
 * box, shows the wrapped results and publishes CertificateList. The use-as buttons publish
 * ButtonClicked, and a host listening to PropertyChanged reacts to both.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Samhandling.LDAPTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    ///     This control presents a list of certificates user can choose from, to use for signing and encryption.
    /// </summary>
    public partial class CertificateListControl : ULUserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing delegate for the hand-written PropertyChanged accessors below;
        /// NotifyPropertyChanged invokes it directly.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;

        private string _buttonClicked;

        /// <summary>
        /// Holds the last address UpdateLdapUrlValue wrote into the text box, so a later comparison
        /// can tell auto-filled text from text the user typed.
        /// </summary>
        private string _autoFilledUrl;

        /// <summary>
        /// Inserted between the selected entry's value and the closing ")" when the address is
        /// built.
        /// </summary>
        public string ENHvalue { get; set; }

        /// <summary>
        ///     Creates the control and fills the URL list from the LDAP URL repository.
        /// </summary>
        public CertificateListControl()
        {
            InitializeComponent();
            // NaN is WPF's Auto size, so the control sizes to its content or container instead of
            // a fixed size.
            Width = double.NaN;
            Height = double.NaN;
            PopulateUrlComboBox();
        }

        private void PopulateUrlComboBox()
        {
            foreach (var urlPair in LdapUrlRepository.Urls)
            {
                _xUrlComboBox.Items.Add(urlPair.Key);
            }

            _xUrlComboBox.SelectedValue = LdapUrlRepository.GetDefaultUrlName();
        }

        /// <summary>
        ///     Button for downloading certificates from the entered LDAP URL.
        ///     If no URL is entered, an error message is shown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _xDownloadCertificateButton_Click(object sender, RoutedEventArgs e)
        {
            // Only null or empty text is rejected; whitespace-only text still goes to the LDAP
            // lookup.
            if (string.IsNullOrEmpty(_xLDAP_URLTextBox.Text))
            {
                DialogHandler.Error(Properties.Resources.CertificateListControlError_PleaseEnterURLFirst);
                return;
            }

            try
            {
                var certificateList = LDAPHandler.GetCertificates(_xLDAP_URLTextBox.Text);

                // Cleared before the null check so results from an earlier download never stay
                // visible when this lookup returns null.
                _xCertificatesListView.ItemsSource = null;
                if (certificateList != null)
                {
                    ObservableCollection<X509Certificate2Wrapper> certificateWrapperList =
                        ConvertX509Certificate2(certificateList);
                    _xCertificatesListView.ItemsSource = certificateWrapperList;

                    if (certificateWrapperList.Count > 0)
                    {
                        _xCertficateListGrid.IsEnabled = true;
                    }
                }
                // Assigned even when null; the setter raises a change only if the reference
                // differs from the current list.
                CertificateList = certificateList;
            }
            catch (Exception ex)
            {
                DialogHandler.Error("Error getting certificates from LDAP.", ex);
            }
        }

        /// <summary>
        /// Wraps each certificate in order into a new collection; the caller checks for null first
        /// because enumerating null would throw.
        /// </summary>
        public ObservableCollection<X509Certificate2Wrapper> ConvertX509Certificate2(
            ObservableCollection<X509Certificate2> certs)
        {
            ObservableCollection<X509Certificate2Wrapper> certWrappers = new ObservableCollection<X509Certificate2Wrapper>();
            foreach (X509Certificate2 cert in certs)
            {
                certWrappers.Add(new X509Certificate2Wrapper(cert));
            }
            return certWrappers;
        }

        public void UpdateLdapUrl(string url)
        {
            // A URL the user already typed is never overwritten here; the one filled in from the
            // default choice is.
            if (string.IsNullOrEmpty(_xLDAP_URLTextBox.Text) || _xLDAP_URLTextBox.Text == _autoFilledUrl)
            {
                // _autoFilledUrl is not updated here, so text set by this method counts as typed
                // and a later UpdateLdapUrlValue leaves it alone until the combo box clears the
                // box.
                _xLDAP_URLTextBox.Text = url;
            }
        }

        public void UpdateLdapUrlValue(string ENHvalue)
        {
            this.ENHvalue = ENHvalue;
            // Only an empty text box, or one still holding the address filled in here, is filled,
            // so a typed address is kept. The combo box handler
            // clears the box first so a new choice always takes effect.
            if (string.IsNullOrEmpty(_xLDAP_URLTextBox.Text) || _xLDAP_URLTextBox.Text == _autoFilledUrl)
            {
                foreach (var urlPair in LdapUrlRepository.Urls)
                {
                    // If no key matches the selection, the text box and _autoFilledUrl stay
                    // unchanged.
                    if (_xUrlComboBox.SelectedValue as string == urlPair.Key)
                    {
                        // For a value "A(" and ENHvalue "123" this gives "A(123)"; a null ENHvalue
                        // concatenates as empty, giving "A()".
                        _xLDAP_URLTextBox.Text = urlPair.Value + ENHvalue + ")";
                        _autoFilledUrl = _xLDAP_URLTextBox.Text;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// List of certificates to display.
        /// </summary>
        private ObservableCollection<X509Certificate2> _certificateList;

        /// <summary>
        /// List of certificates to display.
        /// </summary>
        public ObservableCollection<X509Certificate2> CertificateList
        {
            get
            {
                return _certificateList;
            }

            set
            {
                // Reference comparison, so assigning the same collection instance raises no
                // notification.
                if (_certificateList != value)
                {
                    _certificateList = value;
                    NotifyPropertyChanged("CertificateList");
                }
            }
        }

        /// <summary>
        /// Notify implementation.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var handler = _propertyChanged;
                PropertyChangedEventHandler oldHandler;
                do
                {
                    oldHandler = handler;
                    // Lock-free subscribe: builds the combined delegate from the snapshot and
                    // stores it only if the field still holds that snapshot. Otherwise
                    // CompareExchange returns the newer value and the loop retries with it.
                    var newHandler = (PropertyChangedEventHandler) Delegate.Combine(oldHandler, value);
                    handler = Interlocked.CompareExchange(ref _propertyChanged, newHandler, oldHandler);
                } while ((object) handler != oldHandler);
            }

            remove
            {
                var handler = _propertyChanged;
                PropertyChangedEventHandler oldHandler;
                do
                {
                    oldHandler = handler;
                    // Same retry loop as add, using Delegate.Remove; removing a handler that was
                    // never added leaves the delegate as it was.
                    var newHandler = (PropertyChangedEventHandler) Delegate.Remove(oldHandler, value);
                    handler = Interlocked.CompareExchange(ref _propertyChanged, newHandler, oldHandler);
                } while ((object) handler != oldHandler);
            }
        }

        /// <summary>
        /// Notify listeners that things have changed.
        /// </summary>
        /// <param name="propName">Property that have changed</param>
        protected void NotifyPropertyChanged(string propName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        private void _xUseAsCryptCertButton_Click(object sender, RoutedEventArgs e)
        {
            // Hosts tell the two buttons apart by this string. The setter always notifies, so
            // clicking the same button twice raises two events.
            ButtonClicked = "UseAsCryptCertButton";
        }

        private void _xUseAsSignCertButton_Click(object sender, RoutedEventArgs e)
        {
            ButtonClicked = "UseAsSignCertButton";
        }

        public string ButtonClicked
        {
            get { return _buttonClicked; }
            set
            {
                _buttonClicked = value;
                NotifyPropertyChanged("ButtonClicked");
            }
        }

        private void _xViewCertificateButton_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected the button does nothing.
            if (_xCertificatesListView.SelectedItem == null)
            {
                return;
            }

            // The cast relies on the list being filled only with wrappers, as the download handler
            // does.
            var certificate = ((X509Certificate2Wrapper)_xCertificatesListView.SelectedItem).X509Certificate2;

            X509Certificate2UI.DisplayCertificate(certificate);
        }

        private void _xCertificatesListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any selection change enables the buttons, including one that leaves nothing
            // selected; the view handler guards against that case.
            _xCertOperationButtonsStackPanel.IsEnabled = true;
        }

        private void _xUrlComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing first makes the empty-text condition in UpdateLdapUrlValue pass, so a new
            // selection always replaces the address, even one the user typed.
            _xLDAP_URLTextBox.Text = string.Empty;
            UpdateLdapUrlValue(ENHvalue);
        }
    }
}
