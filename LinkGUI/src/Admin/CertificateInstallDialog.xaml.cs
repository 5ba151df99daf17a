/*
 * Shows an encryption certificate and a signing certificate in a modal window for the user to
 * confirm. The constructor puts each wrapper into its own one-item list view. When the signing
 * wrapper holds no certificate, it hides that list and shows a label instead. OK closes the window
 * with a true result only after WindowValidator accepts it. X509Certificate2Wrapper supplies the
 * display strings, computing each from its certificate through CertificateHelper on every read.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

using System.Windows.Threading;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using System.Security.Cryptography.X509Certificates;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	/// <summary>
	/// Interaction logic for CertificateInstallDialog.xaml
	/// </summary>
	public partial class CertificateInstallDialog : Window
	{
		private X509Certificate2Wrapper _signCert;
		private X509Certificate2Wrapper _encCert;

		public CertificateInstallDialog(X509Certificate2Wrapper encCert, X509Certificate2Wrapper signCert, Window owner)
		{
			_encCert = encCert;
			_signCert = signCert;

			this.Owner = owner;

			InitializeComponent();

			_xCertificatesCryptSignListView.ItemsSource = new ObservableCollection<X509Certificate2Wrapper> { _encCert };

			// signCert itself must be non-null because its inner certificate is read directly; a
			// wrapper around a null certificate takes this branch.
			if (_signCert.X509Certificate2 == null)
			{
				_xCertificatesSigningListView.Visibility = Visibility.Hidden;
				_xNoCertLabel.Visibility = Visibility.Visible;
			}
			else
			{
				_xCertificatesSigningListView.ItemsSource = new ObservableCollection<X509Certificate2Wrapper> { _signCert };
			}
		}

		private void btMainOK_Click(object sender, RoutedEventArgs e)
		{
			if (!WindowValidator.Validate(this))
			{
				return;
			}

			// Setting DialogResult closes the modal window; on failed validation the window stays
			// open.
			this.DialogResult = true;
		}
	}

	public class X509Certificate2Wrapper
	{
		private X509Certificate2 _x509Certificate2 = new X509Certificate2();

		public X509Certificate2Wrapper(X509Certificate2 x509Certificate2)
		{
			_x509Certificate2 = x509Certificate2;
		}

		public X509Certificate2 X509Certificate2
		{
			get { return _x509Certificate2; }
		}

		public string FriendlyName
		{
			get { return CertificateHelper.GetCertDescriptionString(_x509Certificate2); }
		}

		public string Type
		{
			get { return CertificateHelper.GetCertType(_x509Certificate2); }
		}

		public string Valid
		{
			get { return CertificateHelper.GetCertValidTime(_x509Certificate2); }
		}
	}
}
