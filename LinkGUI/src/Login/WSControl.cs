/*
 * Edits a ULWSConnection set as DataContext. PasswordBox passwords cannot be data-bound in WPF, so
 * the constructor copies both passwords into the boxes and the change handlers write them back
 * through a cast to WSConnConfig.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Login
{
	public partial class WSControl : UserControl
	{
		public WSControl(ULWSConnection wsConnection)
		{
			DataContext = wsConnection;
			InitializeComponent();
			// NaN lets the control size itself to its layout.
			Width = double.NaN;
			Height = double.NaN;
			UpdatePasswordEdit();
			UpdateProxyPasswordEdit();
		}

		void passwordEdit_PasswordChanged(object sender, RoutedEventArgs e)
		{
			var wsconnection = GetCurrentWSConnection();
			if(wsconnection == null)
				return;
			((WSConnConfig)wsconnection).Password = passwordEdit.Password;
		}

		void proxyPasswordEdit_PasswordChanged(object sender, RoutedEventArgs e)
		{
			var wsconnection = GetCurrentWSConnection();
			if (wsconnection == null)
				return;
			((WSConnConfig)wsconnection).ProxyPassword = proxyPasswordEdit.Password;
		}

		ULWSConnection GetCurrentWSConnection()
		{
			// Returns null when there is no DataContext; a DataContext of another type makes the
			// cast throw.
			return (ULWSConnection)DataContext;
		}

		void UpdatePasswordEdit()
		{
			var wsconnection = GetCurrentWSConnection();
			if(wsconnection == null)
				return;
			passwordEdit.Password = wsconnection.Password;
		}

		void UpdateProxyPasswordEdit()
		{
			var wsconnection = GetCurrentWSConnection();
			if (wsconnection == null)
				return;
			// The proxy password is read through WSConnConfig, matching how its change handler
			// writes it.
			proxyPasswordEdit.Password = ((WSConnConfig)wsconnection).ProxyPassword;
		}
	}
}
