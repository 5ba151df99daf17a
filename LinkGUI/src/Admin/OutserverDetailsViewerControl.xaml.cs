/*
 * Shows the ULoutserver set as DataContext as HTML in a web browser control. On each data context
 * change, the placeholder dictionary is refilled from the outserver and its adapter. An embedded
 * HTML template is then read from this assembly, the placeholders are substituted, and the
 * resulting page is displayed. A null context hides the grid.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{

  public partial class OutserverDetailsViewerControl : UserControl
  {
    const string embeddedResourceHTML = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.OutserverDetails.htm";

    private readonly Dictionary<string, object> _detailsDictionary =
      new Dictionary<string, object>();

    private ULoutserver ulObj;

    public OutserverDetailsViewerControl()
    {
      InitializeComponent();
      DataContextChanged += OutserverDetailsViewerControl_DataContextChanged;
    }

    void OutserverDetailsViewerControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // A non-null context that is not a ULoutserver leaves the grid and page as they were.
      if (e.NewValue == null)
      {
        theGrid.Visibility = Visibility.Hidden;
        return;
      }

      ulObj = DataContext as ULoutserver;

      if (ulObj != null)
      {
        // Must run before GenerateDetails, which fills the template from _detailsDictionary.
        UpdateHTML();

        theGrid.Visibility = Visibility.Visible;
        var eir = ResourceHelper.ReadEmbeddedResource(embeddedResourceHTML, Assembly.GetAssembly(GetType()));
        string detailsHtml = MasterDetails.GenerateDetails(eir, _detailsDictionary);
        webBrowser.NavigateToString(detailsHtml);
      }
    }

    private void UpdateHTML()
    {
      // Cleared first because one dictionary is reused for every outserver, and Add throws on a
      // duplicate key.
      _detailsDictionary.Clear();
      _detailsDictionary.Add("%Name%", ulObj.Name);
      _detailsDictionary.Add("%TXT_Information%", Properties.Resources.OutserverDetailsViewerControl_Info);
      ProtocolTypeDetails ptd = new ProtocolTypeDetails(ulObj.Adapter);
      string detailsProtocolObjHTML = ptd.GetProtocolHTML();
      _detailsDictionary.Add("%OutserverDetailsProtocol%", detailsProtocolObjHTML);
    }

  }
}
