/*
 * Holds the certificate and private key text that the certificate dialog binds to, raising change
 * notifications and giving per-property validation messages through IDataErrorInfo. The
 * constructor used fixes the dialog mode: a certificate alone gives certificate-only mode, and a
 * certificate with a key gives certificate-and-key mode. Static helpers show a certificate in the
 * system viewer, check that a certificate and key belong together, and collect a password as a
 * SecureString. SelectFileAndImport loads a chosen file through CertificateHelper, handing it
 * TakePassword as the password source, and stores whichever parts it gets back.
 */
using System;
using System.ComponentModel;
using System.Net.Mail;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Security;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using System.Security.Cryptography.X509Certificates;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public class CertificateInfo : NotifyPropertyChangedBase, IDataErrorInfo
    {
        private string _certificate = null;
        private string _privateKey = null;
        public enum DialogModes
        {
            OnlyCertficate,
            CertificateAndPrivateKey
        };
        /// <summary>
        /// Read-only and set only in the constructors. The parameterless constructor leaves the
        /// enum default, OnlyCertficate.
        /// </summary>
        private readonly DialogModes _dm;

        #region Properties

        public string Certificate
        {
            get { return _certificate; }
            set
            {
                // Notifies only when the value really changes, so bindings are not refreshed by a
                // write of the same text. PrivateKey follows the same rule.
                if (_certificate != value)
                {
                    _certificate = value;
                    NotifyPropertyChanged("Certificate");
                }
            }
        }

        public string PrivateKey
        {
            get { return _privateKey; }
            set
            {
                if (_privateKey != value)
                {
                    _privateKey = value;
                    NotifyPropertyChanged("PrivateKey");
                }
            }
        }

        public DialogModes DialogMode
        {
            get { return _dm; }
        }





        #endregion

        public CertificateInfo()
        {
        }
        public CertificateInfo(string certificate)
        {
            _certificate = certificate;
            _dm = DialogModes.OnlyCertficate;
        }
        public CertificateInfo(string certificate, string privateKey)
        {
            _certificate = certificate;
            _privateKey = privateKey;
            _dm = DialogModes.CertificateAndPrivateKey;
        }

        public static void ViewCertificate(string certificate)
        {
            try
            {
                X509Certificate2 cert = CertificateHelper.CreateX509(certificate);
                // DisplayCertificate opens the standard Windows certificate window. Any parse or
                // display failure is shown as an error dialog and not thrown to the caller.
                X509Certificate2UI.DisplayCertificate(cert);
            }
            catch (System.Exception e)
            {
                DialogHandler.Error(e);
            }
        }

        /// <summary>
        /// Checks if the public and the private key match.
        /// </summary>
        public static bool CertAndPrivateKeyMatch(string certificate, string privateKey)
        {
            // Returns false with a message when either value is null or empty, before any
            // cryptographic check runs.
            if ((string.IsNullOrEmpty(certificate) | string.IsNullOrEmpty(privateKey)))
            {
                DialogHandler.Error("Please specify both certificate and private key.");
                return false;
            }

            try
            {
                if (!CertificateHelper.VerifyCertAndPrivateKeyMatch(certificate, privateKey))
                {
                    DialogHandler.Error("Certificate and private key pair does not match. The wrong private key is being used.");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                // An exception from the check is reported and counted as a mismatch, so callers
                // only need to test the returned bool.
                DialogHandler.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Opens a file dialog for importing certficate information to the user interface.
        /// </summary>
        public void SelectFileAndImport()
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "Certificate and key files (*.p12 *.pfx *.crt *.pem *.der)|*.p12;*.pfx;*.crt;*.pem;*.der| All files (*.*)|*.*";
            dlg.CheckFileExists = true;

            if (dlg.ShowDialog() == true && dlg.FileNames[0] != null)
            {
                string pem;
                string privKey;

                pem = null;
                privKey = null;

                try
                {
                    // TakePassword is handed to CertificateHelper as the source of a password for
                    // the chosen file.
                    CertificateHelper.LoadFromFile(dlg.FileName, TakePassword, out pem, out privKey);
                }
                catch (Exception e)
                {
                    DialogHandler.Error(e);
                }

                // Only parts that come back non-null overwrite the current values. For example, a
                // file holding just a certificate keeps the key already entered. The setters raise
                // the change notifications.
                if (pem != null) Certificate = pem;
                if (privKey != null) PrivateKey = privKey;

                // In certificate-only mode, a file that yields a key but no certificate is
                // reported, even though the key was still stored above.
                if (DialogMode == DialogModes.OnlyCertficate && privKey != null && pem == null)
                    DialogHandler.Error("The selected file does not contain a certificate.");
            }
        }

        public static SecureString TakePassword()
        {
            string psw = DialogHandler.GetPassword();

            SecureString result = null;

            // A null password from DialogHandler gives a null result. Otherwise each character is
            // appended to a new SecureString.
            if (psw != null)
            {
                result = new SecureString();

                foreach (char c in psw)
                {
                    result.AppendChar(c);
                }
            }

            return result;
        }

        #region IDataErrorInfo Members

        public string Error
        {
            get { return null; }
        }

        public string this[string columnName]
        {
            get
            {
                string result = null;

                switch (columnName)
                {
                    case "Certificate":
                        // The null-coalescing operator runs the length check only when the
                        // emptiness check returns no message. Any other column name gets null,
                        // meaning no error.
                        result = ValidationHelper.StringNullOrEmpty(_certificate) ??
                                 ValidationHelper.StringMaxLength(_certificate, 1073741823);
                        break;
                    case "PrivateKey":
                        result = ValidationHelper.StringNullOrEmpty(_privateKey) ??
                                 ValidationHelper.StringMaxLength(_privateKey, 1073741823);
                        break;
                }

                return result;
            }
        }

        #endregion
    }
}
