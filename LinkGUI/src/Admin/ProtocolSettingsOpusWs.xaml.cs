/*
 * A WPF control for editing web service adapter settings, bound directly to the adapter passed in.
 * A preview text box shows the adapter's Url: it is filled once at construction and refreshed
 * whenever UpdateURLPreview is raised by a binding data-transfer event. The test button builds a
 * web service proxy from that Url and calls TestConnection under a wait cursor, reporting the
 * outcome in a dialog.
 */
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System;
using System.Windows.Input;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.GUI.CommonControls_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class ProtocolSettingsOpusWs : UserControl
    {
        private readonly ULadapterOpusWs _settings;

        public ProtocolSettingsOpusWs(ULadapterOpusWs settings)
        {
            InitializeComponent();
            Width = Double.NaN;
            Height = Double.NaN;
            VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

            _settings = settings;
            this.DataContext = _settings;
            // DataContext is already set at this point, so the preview is correct from the start;
            // later edits depend on UpdateURLPreview being raised.
            UpdateURLPreviewImpl();
        }

        private void UpdateURLPreviewImpl()
        {
            // The value is read from DataContext rather than _settings, so the preview follows
            // whatever context is current; a null or non-adapter context clears the text.
            var u = this.DataContext as ULadapterOpusWs;
            if (u == null)
            {
                textboxURLPreview.Text = null;
                return;
            }

            textboxURLPreview.Text = u.Url;
        }

        private void buttonTestConnection_Click(object sender, System.Windows.RoutedEventArgs e)
        {                        
            var u = this.DataContext as ULadapterOpusWs;
            if (u == null)
                return;

            var orgCursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // An empty or malformed Url makes the Uri constructor throw, which the catch below
                // reports as a failed test.
                var proxy = new OpusApplicationAdapterWs(new Uri(u.Url));
                proxy.TestConnection();
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = orgCursor;
                DialogHandler.Error(LinkGUI.Admin.Properties.Resources.Common_TestConnectionFailed, ex);
                return;
            }
            finally
            {
                Mouse.OverrideCursor = orgCursor;
            }

            System.Windows.MessageBox.Show(LinkGUI.Admin.Properties.Resources.Common_ConnectionTestCompletedOk);            
        }

        /// <summary>
        /// The event arguments are ignored; every transfer simply recomputes the whole preview.
        /// </summary>
        private void UpdateURLPreview(object sender, System.Windows.Data.DataTransferEventArgs e)
        {            
            UpdateURLPreviewImpl();            
        }
    }
}
