#pragma warning disable 1591

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryDA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	public partial class xAR_fulltext_search_organizationResult
	{
		
		private int _contact_id;
		
		public xAR_fulltext_search_organizationResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_id", DbType="Int NOT NULL")]
		public int contact_id
		{
			get
			{
				return this._contact_id;
			}
			set
			{
				if ((this._contact_id != value))
				{
					this._contact_id = value;
				}
			}
		}
	}
	
	public partial class xAR_fulltext_search_personResult
	{
		
		private int _contact_id;
		
		public xAR_fulltext_search_personResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_id", DbType="Int NOT NULL")]
		public int contact_id
		{
			get
			{
				return this._contact_id;
			}
			set
			{
				if ((this._contact_id != value))
				{
					this._contact_id = value;
				}
			}
		}
	}
	
	public partial class xAR_fulltext_search_serviceResult
	{
		
		private int _contact_id;
		
		public xAR_fulltext_search_serviceResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_id", DbType="Int NOT NULL")]
		public int contact_id
		{
			get
			{
				return this._contact_id;
			}
			set
			{
				if ((this._contact_id != value))
				{
					this._contact_id = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
