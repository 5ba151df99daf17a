/*
 * Settings panel for an SMTP adapter: the adapter passed in becomes the DataContext, so the XAML
 * bindings edit that object directly, and a button runs a connection test with its current values.
 * The test runs only when the registry check reports that UniqueLink is installed; otherwise a
 * message says the function needs the server.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	public partial class ProtocolSettingsSmtp
	{

		private readonly ULadapterSmtp _adapter;

		public ProtocolSettingsSmtp(ULadapterSmtp adapter)
		{
			InitializeComponent();

			this.Width = double.NaN;
			this.Height = double.NaN;
			this.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
			this.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

			_adapter = adapter;
			this.DataContext = _adapter;
		}

		private void buttonTestConnection_Click(object sender, RoutedEventArgs e)
		{
			// Test for UniqueLink installation
			if (!ULRegistryHelper.IsUniqueLinkInstalled())
			{
				MessageBox.Show(Properties.Resources.Common_FunctionNeedsULServer);
			}
			else
			{
				// The earlier override cursor is saved so the wait cursor is undone on success and
				// on failure alike; on failure the error dialog is shown and the method returns
				// before the success message.
				var previousCursor = Mouse.OverrideCursor;
				try
				{
					Mouse.OverrideCursor = Cursors.Wait;
					SMTPBase.TestConnection(_adapter);
				}
				catch (Exception err)
				{
					Mouse.OverrideCursor = previousCursor;
					DialogHandler.Error(Properties.Resources.Common_TestConnectionFailed, err);
					return;
				}
				finally
				{
					Mouse.OverrideCursor = previousCursor;
				}
				MessageBox.Show(Properties.Resources.Common_ConnectionTestCompletedOk);
			}
		}
	}
}
