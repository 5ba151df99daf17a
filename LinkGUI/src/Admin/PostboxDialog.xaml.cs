/*
 * Edits a clone of the postbox, so cancelling leaves the caller's object untouched. On OK the
 * window is validated, and the serial key from the web service must allow this postbox. Only then
 * is CopyProperties applied to the original and the clone, the original stored, and its PostboxId
 * set from the store call's return value.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Serial;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
    {
    /// <summary>
    /// Interaction logic for PostboxDialog.xaml
    /// </summary>
    public partial class PostboxDialog
        {
        private readonly ULpostbox originalPostbox;
        private readonly ULpostbox clonedPostbox;
        public PostboxDialog(ULpostbox postbox, Window owner)
            {
            Owner = owner;
            originalPostbox = postbox;
            clonedPostbox = CommonTools_v1.Cloner.Clone(postbox);

            // This is set before InitializeComponent, so the XAML bindings find the clone as soon
            // as they are created.
            DataContext = clonedPostbox;
            InitializeComponent();

            // The protocol settings control edits the clone's Adapter, so its changes are
            // discarded on cancel along with the rest.
            ProtocolSettingsControl settings = ProtocolSettingsControl.Postbox(clonedPostbox.Adapter);
            contentGrid.Children.Add(settings);

            UpdateLayout();
            }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
            {
            if (!CommonTools_v1.WindowValidator.Validate(this))
                return;

            string serial = ULDataSources.WebService.getSerialKey();
            SerialWrapper wrapper = new SerialWrapper(serial);
            if (!SerialValidator.IsAllowedPostbox(clonedPostbox, wrapper))
                {
                DialogHandler.Error(Properties.Resources.PostboxDialog_NotValidPostBox);
                return;
                }

            CommonTools_v1.Cloner.CopyProperties(originalPostbox, clonedPostbox);
            originalPostbox.PostboxId = ULDataSources.WebService.storePostbox(originalPostbox);

            // Setting DialogResult to true closes the dialog and makes ShowDialog return true.
            // Each early return leaves the dialog open.
            DialogResult = true;
            }
        }
    }
