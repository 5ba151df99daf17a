/*
 * A WPF control for editing FTP adapter settings, bound directly to the adapter object passed in,
 * with a button that tests the connection. The test first asks a registry helper whether the
 * server is installed and stops with a message if it is not. Otherwise it shows a wait cursor
 * while the FTP test runs, then reports failure in an error dialog or success in a message box.
 */
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Windows.Controls;
using System.Windows.Input;
using System;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.GUI.CommonControls_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class ProtocolSettingsFtp : UserControl
    {
        private readonly ULadapterFtp _adapter;

        public ProtocolSettingsFtp(ULadapterFtp adapter)
        {
            InitializeComponent();

            // A NaN width and height leave the control unsized, and the stretch alignments make it
            // fill whatever container hosts it.
            Width = Double.NaN;
            Height = Double.NaN;
            VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

            _adapter = adapter;
            // The bindings write straight into the caller's adapter object, so edits take effect
            // on it without any separate save step.
            this.DataContext = _adapter;
        }

        private void buttonTestConnection_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!Galbemex.Samhandling.Link.LinkBusiness.Tools.ULRegistryHelper.IsUniqueLinkInstalled())
            {
                System.Windows.MessageBox.Show(LinkGUI.Admin.Properties.Resources.Common_FunctionNeedsULServer);
                return;
            }
            var orgCursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                Galbemex.Samhandling.Link.LinkBusiness.Tools.FtpBase.TestConnection(_adapter);
            }
            catch (Exception ex)
            {
                // The cursor is put back before the error dialog opens so the dialog does not show
                // a wait cursor; the finally block restores it again.
                Mouse.OverrideCursor = orgCursor;
                DialogHandler.Error(LinkGUI.Admin.Properties.Resources.Common_TestConnectionFailed, ex);
                return;
            }
            finally
            {
                Mouse.OverrideCursor = orgCursor;
            }

            // This is reached only when TestConnection returned without throwing.
            System.Windows.MessageBox.Show(LinkGUI.Admin.Properties.Resources.Common_ConnectionTestCompletedOk);
        }

    }
}
