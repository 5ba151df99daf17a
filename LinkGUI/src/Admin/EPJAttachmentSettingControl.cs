/*
 * Partial WPF user control whose constructor loads its layout from the associated markup.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Configuration;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin {
    public partial class EPJAttachmentSettingControl : UserControl {
        #region Construction

        public EPJAttachmentSettingControl() {
            // Named markup elements stay null until this runs.
            InitializeComponent();
        }
        #endregion
    }
}
