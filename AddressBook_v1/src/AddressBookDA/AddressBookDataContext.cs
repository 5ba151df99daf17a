/*
 * Gives LINQ to SQL access to five xAB_ tables: each property returns the context's table for one
 * entity type, and both constructors bind the context to the same static mapping source.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA
{
	/// <summary>
	/// LINQ to SQL context over the xAB_ tables. All instances share one attribute mapping.
	/// </summary>
	public class AddressBookDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Built once from the mapping attributes on the entity classes and shared by every context
		/// instance, so the mapping model is not rebuilt per context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		public AddressBookDataContext(string connection) :
				base(connection, mappingSource)
		{
		}

		public AddressBookDataContext(System.Data.IDbConnection connection) :
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Queries on this table run against dbo.xAB_contact through this context's connection.
		/// </summary>
		public System.Data.Linq.Table<xAB_contact> xAB_contacts
		{
			get
			{
				return this.GetTable<xAB_contact>();
			}
		}

		public System.Data.Linq.Table<xAB_contact_type> xAB_contact_types
		{
			get
			{
				return this.GetTable<xAB_contact_type>();
			}
		}

		public System.Data.Linq.Table<xAB_contact_ident> xAB_contact_idents
		{
			get
			{
				return this.GetTable<xAB_contact_ident>();
			}
		}

		public System.Data.Linq.Table<xAB_contact_group> xAB_contact_groups
		{
			get
			{
				return this.GetTable<xAB_contact_group>();
			}
		}

		public System.Data.Linq.Table<xAB_contact_group_has_contact> xAB_contact_group_has_contacts
		{
			get
			{
				return this.GetTable<xAB_contact_group_has_contact>();
			}
		}
	}
}
