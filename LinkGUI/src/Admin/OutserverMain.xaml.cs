/*
 * Admin module for outservers that stretches to fill its host and gives IAdminModule a localized
 * name and the fixed id "outservers".
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class OutserverMain : UserControl, IAdminModule
    {
        public OutserverMain()
        {
            InitializeComponent();
            // NaN removes any fixed size so the alignments below can stretch the control.
            Width = double.NaN;
            Height = double.NaN;
            VerticalAlignment = VerticalAlignment.Stretch;
            HorizontalAlignment = HorizontalAlignment.Stretch;
        }

        public string ModuleName
        {
            get { return Properties.Resources.OutserverMain_Outservers; }
        }

        public string ModuleId
        {
            // Unlike ModuleName this is not localized, so it is the same in every language.
            get { return "outservers"; }
        }
    }
}
