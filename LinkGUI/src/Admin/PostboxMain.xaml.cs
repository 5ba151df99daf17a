/*
 * Postbox admin module that fills its container and gives a localized display name and the fixed
 * id "postboxes" through IAdminModule.
 */
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using System.Windows;
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for PostboxMain.xaml
    /// </summary>
    public partial class PostboxMain : UserControl, IAdminModule
    {
        public PostboxMain()
        {
            InitializeComponent();

            Width = double.NaN;
            Height = double.NaN;
            VerticalAlignment = VerticalAlignment.Stretch;
            HorizontalAlignment = HorizontalAlignment.Stretch;
        }

        #region IAdminModule Members

        public string ModuleName
        {
            get { return Properties.Resources.PostboxMain_Postboxes; }
        }

        public string ModuleId
        {
            // The id is a constant string, unlike the localized name, so it stays the same in
            // every language.
            get { return "postboxes"; }
        }

        #endregion
    }
}
