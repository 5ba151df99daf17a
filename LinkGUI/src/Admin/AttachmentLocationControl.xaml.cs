using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Where the attachments of a rule (the AttachmentSetting in DataContext) are looked for: the
    /// handler's own place, or the folders listed here.
    /// </summary>
    public partial class AttachmentLocationControl : UserControl
    {
        public AttachmentLocationControl()
        {
            InitializeComponent();
        }
    }
}
