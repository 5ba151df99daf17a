/*
 * Admin module for user management; it sizes itself automatically and exposes through IAdminModule
 * a localized display name and the fixed id "users".
 */
using System.Windows.Controls;

using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Security;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class UserMain : IAdminModule
    {
        public UserMain()
        {
            InitializeComponent();
            Width = double.NaN;
            Height = double.NaN;
        }

        public string ModuleName
        {
            get { return Properties.Resources.Users_Users; }
        }

        public string ModuleId
        {
            get { return "users"; }
        }
    }
}
