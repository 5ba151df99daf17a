/*
 * Shows the given bytes as Base64 text in a window. A wait cursor covers the conversion, which
 * runs in the constructor, until the content first renders.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public partial class Base64Window : Window
    {
        public Base64Window(Window owner, byte[] bytesToDisplay)
        {
            // OverrideCursor applies to the whole application until the ContentRendered handler
            // resets it.
            Mouse.OverrideCursor = Cursors.Wait;
            base.Owner = owner;
            InitializeComponent();

            var stream = new MemoryStream(bytesToDisplay);
            tbBase64.Text = StreamHelper.ToBase64WithLB(stream);
            base.ContentRendered += new EventHandler(Base64Window_ContentRendered);
        }

        private static void Base64Window_ContentRendered(object sender, EventArgs e)
        {
            Mouse.OverrideCursor = null;
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
