/*
 * Lets the user attach, view, replace or remove one certificate, optionally with a private key,
 * held as strings in dependency properties. UpdateDisplay switches between a no-certificate panel
 * and a certificate panel, and fills the name label by building an X509 certificate from the
 * strings; it runs on Loaded and after each change. Add and Edit both open CertificateDialog on a
 * CertificateInfo made from the current values and copy the results back only when the dialog
 * returns true. Validate reports a missing certificate through a marker.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using System.Security.Cryptography.X509Certificates;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for CertificateSelectControl.xaml
    /// </summary>
    public partial class CertificateSelectControl : ULUserControl, ICustomControlValidation
	{
		#region DependencyProperties

		/// <summary>
		/// Registered without metadata, so the string properties default to null and the bools to
		/// false; a null Certificate is what every method here treats as no certificate.
		/// </summary>
		public static DependencyProperty CertificateProperty =
			DependencyProperty.Register("Certificate", typeof(string), typeof(CertificateSelectControl));

		public static DependencyProperty UsePrivateKeyProperty =
			DependencyProperty.Register("UsePrivateKey", typeof(bool), typeof(CertificateSelectControl));

		public static DependencyProperty PrivateKeyProperty =
			DependencyProperty.Register("PrivateKey", typeof(string), typeof(CertificateSelectControl));

		public static DependencyProperty HeaderTextProperty =
			DependencyProperty.Register("HeaderText", typeof(string), typeof(CertificateSelectControl));

		public static DependencyProperty NoCertificateProperty =
			DependencyProperty.Register("NoCertificate", typeof(string), typeof(CertificateSelectControl));

		public static DependencyProperty NoCertificateButtonTextProperty =
			DependencyProperty.Register("NoCertificateButtonText", typeof(string), typeof(CertificateSelectControl));

		public static DependencyProperty ValidationEnabledProperty =
			DependencyProperty.Register("ValidationEnabled", typeof(bool), typeof(CertificateSelectControl));

		#endregion

		public CertificateSelectControl()
		{
			this.InitializeComponent();

			// Custom controls must not specify size, but since we do not want to use dependency properties needed for binding when creating the control
			// we need to set the values ourself.
			this.Width = Double.NaN;
			this.Height = Double.NaN;

			this.GotFocus += new RoutedEventHandler(CertificateSelectControl_GotFocus);
		}

		void CertificateSelectControl_GotFocus(object sender, RoutedEventArgs e)
		{
			// Set focus to the correct button. Yes, this is required.
			if (Certificate == null)
			{
				this.buttonAdd.Focus();
			}
			else
			{
				this.buttonView.Focus();
			}
		}

		public string Certificate
		{
			get { return (string)GetValue(CertificateProperty); }
			set { SetValue(CertificateProperty, value); }
		}

		public bool UsePrivateKey
		{
			get { return (bool)GetValue(UsePrivateKeyProperty); }
			set { SetValue(UsePrivateKeyProperty, value); }
		}

		public string PrivateKey
		{
			get { return (string)GetValue(PrivateKeyProperty); }
			set { SetValue(PrivateKeyProperty, value); }
		}

		public string HeaderText
		{
			get { return (string)GetValue(HeaderTextProperty); }
			set { SetValue(HeaderTextProperty, value); }
		}

		public string NoCertificate
		{
			get { return (string)GetValue(NoCertificateProperty); }
			set { SetValue(NoCertificateProperty, value); }
		}

		public string NoCertificateButtonText
		{
			get { return (string)GetValue(NoCertificateButtonTextProperty); }
			set { SetValue(NoCertificateButtonTextProperty, value); }
		}

		public bool ValidationEnabled
		{
			get { return (bool)GetValue(ValidationEnabledProperty); }
			set { SetValue(ValidationEnabledProperty, value); }
		}

		/// <summary>
		/// Updates the display of the control.
		/// </summary>
		public void UpdateDisplay()
		{
			// Panels are switched first so they are right even on the early return for a null
			// certificate.
			HideControls();

			if (Certificate == null)
			{
				return;
			}

			try
			{
				// If the strings can't be turned into a certificate, the name is blanked and the
				// error shown, but the certificate panel stays visible because Certificate is
				// still set.
				X509Certificate2 x509 = CertificateHelper.CreateX509(Certificate, PrivateKey);
				textBlockCertificateName.Content = CertificateHelper.GetCertDescriptionString(x509);
			}
			catch (Exception ex)
			{
				textBlockCertificateName.Content = "";
				DialogHandler.Error(ex);
			}
		}

		/// <summary>
		/// Hides either the "certificate does not exist" or the "certificate exists" controls.
		/// </summary>
		private void HideControls()
		{
			if (Certificate == null)
			{
				this.stackPanelNoCertificateExists.Visibility = System.Windows.Visibility.Visible;
				this.stackPanelCertificateExists.Visibility = System.Windows.Visibility.Hidden;
			}
			else
			{
				this.stackPanelNoCertificateExists.Visibility = System.Windows.Visibility.Hidden;
				this.stackPanelCertificateExists.Visibility = System.Windows.Visibility.Visible;
			}
		}

		private void buttonAdd_Click(object sender, RoutedEventArgs e)
		{
			OpenDialog();
		}

		private void buttonView_Click(object sender, RoutedEventArgs e)
		{
			CertificateInfo certificateInfo = CreateCertificateInfo();

			if (null == certificateInfo) return;

			CertificateInfo.ViewCertificate(certificateInfo.Certificate);
		}

		private void buttonEdit_Click(object sender, RoutedEventArgs e)
		{
			OpenDialog();
		}

		/// <summary>
		/// Opens a dialog for the user to choose a certificate.
		/// </summary>
		private void OpenDialog()
		{
			CertificateInfo certificateInfo = CreateCertificateInfo();
			CertificateDialog dialog = new CertificateDialog(certificateInfo, GetParentWindow());

			// The dialog works on certificateInfo; its values are copied back only on a true
			// result, so cancelling leaves the properties untouched.
			if (dialog.ShowDialog() == true)
			{
				Certificate = certificateInfo.Certificate;
				PrivateKey = certificateInfo.PrivateKey;
				UpdateDisplay();
			}
		}

		/// <summary>
		/// Creates a new CertificateInfo object. How it is created depends on whether the control has certificate and/or private key defined.
		/// </summary>
		/// <returns>A CertificateInfo for this control</returns>
		private CertificateInfo CreateCertificateInfo()
		{
			// Without UsePrivateKey the private key string is not passed in, even when PrivateKey
			// is set.
			if (UsePrivateKey)
			{
				return new CertificateInfo(Certificate, PrivateKey);
			}
			else
			{
				return new CertificateInfo(Certificate);
			}
		}

		private void buttonRemove_Click(object sender, RoutedEventArgs e)
		{
			// Clearing Certificate makes UpdateDisplay show the no-certificate panel; PrivateKey
			// is cleared with it.
			Certificate = null;
			PrivateKey = null;
			UpdateDisplay();
		}

		private void thisUserControl_Loaded(object sender, RoutedEventArgs e)
		{
            this.UpdateDisplay();

			// These three texts have no default, so a page that leaves any of them unset fails on
			// load; the display is updated before this check.
			if (NoCertificate == null || NoCertificateButtonText == null || HeaderText == null)
			{
				throw new Exception("UserControl is not properly initialized");
			}
		}

		#region ICustomControlValidation Members

		public bool Validate()
		{
			// With validation off, the marker is left as it is and the control always passes.
			if (!ValidationEnabled)
			{
				return true;
			}

			validationControl.Visibility = Visibility.Collapsed;

			// A disabled control passes with the marker hidden; otherwise passing needs a non-null
			// Certificate, so after Remove it fails and shows the marker.
			if (!IsEnabled)
			{
				return true;
			}

			bool result = Certificate != null;

			if (! result)
			{
				validationControl.Visibility = Visibility.Visible;
			}

			return result;
		}

		#endregion
	}
}
