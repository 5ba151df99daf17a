/*
 * Detail view for a root certificate held in its DataContext: the grid is hidden while the
 * DataContext is null and shown otherwise, and the view button opens the certificate of the bound
 * ULRootCertificate.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	public partial class RootCertificateDetailsViewer
	{
		public RootCertificateDetailsViewer()
		{
			InitializeComponent();

			this.Width = double.NaN;
			this.Height = double.NaN;

			DataContextChanged += RootCertificateDetailsViewer_DataContextChanged;
		}

		private void RootCertificateDetailsViewer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue == null)
			{
				theGrid.Visibility = Visibility.Collapsed;
			}
			else
			{
				theGrid.Visibility = Visibility.Visible;
			}
		}

		private void btView_Click(object sender, RoutedEventArgs e)
		{
			var ca = DataContext as ULRootCertificate;
			// Returns without action when the DataContext is not a ULRootCertificate.
			if (ca == null) return;

			CertificateInfo.ViewCertificate(ca.Cert);
		}

	}
}
