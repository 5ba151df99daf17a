using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.Win32;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

// ReSharper disable once CheckNamespace
namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    /// <summary>
    /// Interaction logic for MessageDisplayAttachmentsControl.xaml
    /// </summary>
    public partial class MessageDisplayAttachmentsControl : UserControl
    {
        public MessageDisplayAttachmentsControl()
        {
            InitializeComponent();

            // Remove auto resizing ... 
            Width = double.NaN;
            Height = double.NaN;
        }
    }
}
