/*
 * Settings panel for an Opus adapter; it embeds a DBControl bound to the adapter's database
 * connection that offers only SQL Server as database type.
 */
using System.Windows.Controls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using System.Collections.Generic;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class ProtocolSettingsOpus
    {
        public ProtocolSettingsOpus(ULadapterOpus adapterOpus)
        {
            InitializeComponent();
            var databaseControl = new DBControl(adapterOpus.DBConnection, new List<DatabaseType> { DatabaseType.SQLServer });
            dbControlGrid.Children.Add(databaseControl);

            // NaN size plus stretch alignment lets the panel fill its host.
            Width = double.NaN;
            Height = double.NaN;
            VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
        }
    }
}
