/*
 * Admin module that hosts organization management and identifies itself by the id "organizations"
 * and a localized display name.
 */
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
  public partial class OrganizationMain : UserControl, IAdminModule
  {
     public OrganizationMain()
    {
      InitializeComponent();
      Width= double.NaN;
      Height = double.NaN;
    }

    public string ModuleName
    {
      get { return Properties.Resources.OrganizationMain_MyOrganizations; }
    }

    public string ModuleId
    {
      get { return "organizations"; }
    }
  }
}
