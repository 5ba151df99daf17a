#pragma warning disable 1591

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="FenreRelEnterprise")]
	public partial class UserDirectoryDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		public UserDirectoryDataContext() : 
				base(global::Galbemex.Unique.Common.Modules.UserDirectory_v1.Properties.Settings.Default.FenreRelEnterpriseConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public UserDirectoryDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public UserDirectoryDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public UserDirectoryDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public UserDirectoryDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<xUD_global_setting> xUD_global_settings
		{
			get
			{
				return this.GetTable<xUD_global_setting>();
			}
		}
		
		public System.Data.Linq.Table<xUD_version> xUD_versions
		{
			get
			{
				return this.GetTable<xUD_version>();
			}
		}
		
		public System.Data.Linq.Table<xUD_org> xUD_orgs
		{
			get
			{
				return this.GetTable<xUD_org>();
			}
		}
		
		public System.Data.Linq.Table<xUD_org_data> xUD_org_datas
		{
			get
			{
				return this.GetTable<xUD_org_data>();
			}
		}
		
		public System.Data.Linq.Table<xUD_role> xUD_roles
		{
			get
			{
				return this.GetTable<xUD_role>();
			}
		}
		
		public System.Data.Linq.Table<xUD_session> xUD_sessions
		{
			get
			{
				return this.GetTable<xUD_session>();
			}
		}
		
		public System.Data.Linq.Table<xUD_user_data> xUD_user_datas
		{
			get
			{
				return this.GetTable<xUD_user_data>();
			}
		}
		
		public System.Data.Linq.Table<xUD_user> xUD_users
		{
			get
			{
				return this.GetTable<xUD_user>();
			}
		}
	}
}
#pragma warning restore 1591
