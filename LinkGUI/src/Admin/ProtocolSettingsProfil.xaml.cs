/*
 * Settings panel for a profile adapter: it creates a DBControl for the adapter's database
 * connection, places it in dbControlGrid, then sizes itself to fill its host.
 */
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	public partial class ProtocolSettingsProfil
	{
		public ProtocolSettingsProfil(ULadapterProfil adapterProfil)
		{
			InitializeComponent();

			var dbControl = new DBControl(adapterProfil.DBConnection);
			dbControlGrid.Children.Add(dbControl);

			this.Width = double.NaN;
			this.Height = double.NaN;
			this.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
			this.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
		}
	}
}
