/*
 * Edit dialog for a root certificate that works on a clone, so closing without OK leaves the
 * original unchanged. On OK, after window validation, the certificate from the edit control and
 * its common name go onto the clone, are copied onto the original, and the original is stored
 * through the web service, which returns the id it keeps.
 */
using System;
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	public partial class RootCertificateDialog
	{
		private readonly ULRootCertificate _originalCA;
		private readonly ULRootCertificate _clonedCA;
		private readonly CertificateInfo _certificateInfo;

		public RootCertificateDialog(ULRootCertificate ca, Window owner)
		{

			InitializeComponent();

			// Setup dialog
			Owner = owner;

			// Clone inroot certificate
			_originalCA = ca;
			_clonedCA = Cloner.Clone(_originalCA);

			// Allways clone
			DataContext = _clonedCA;

			// The edit control binds to a separate CertificateInfo built from the clone's
			// certificate; file imports change only that object until OK.
			_certificateInfo = new CertificateInfo(_clonedCA.Cert);
			certificateEditControl.DataContext = _certificateInfo;

			certificateEditControl.btnSelectFile.Click += btnSelectFile_Click;
		}

		private void btnSelectFile_Click(object sender, RoutedEventArgs e)
		{
			_certificateInfo.SelectFileAndImport();
		}

		private void buttonOK_Click(object sender, RoutedEventArgs e)
		{
			if (!WindowValidator.Validate(this))
			{
				return;
			}

			_clonedCA.Cert = _certificateInfo.Certificate;
			_clonedCA.Cn = GetCertificateName(_clonedCA.Cert);

			// Clone the dialog object to the original
			Cloner.CopyProperties(_originalCA, _clonedCA);
			_originalCA.RootCertificateId = ULDataSources.WebService.storeCA(_originalCA);
			DialogResult = true;
		}

		public static string GetCertificateName(string certificate)
		{
			// Empty input and any parse failure give the same fallback text; parse errors are also
			// shown to the user.
			if (string.IsNullOrEmpty(certificate))
			{
				return "Name not found";
			}

			try
			{
				var cert = CertificateHelper.CreateX509(certificate, null);
				return CertificateHelper.GetCN(cert);
			}
			catch (Exception err)
			{
				CustomControls.DialogHandler.Error(err);
				return "Name not found";
			}
		}
	}
}
