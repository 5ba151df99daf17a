using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryDA
{
	/// <summary>
	/// LINQ to SQL context over the xAR_ tables. A contact's organization, person, service,
	/// addresses, idents, fields and certificates are reached through its associations.
	/// </summary>
	public class AddressRegistryDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		public AddressRegistryDataContext(System.Data.IDbConnection connection) :
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<xAR_contact> xAR_contacts
		{
			get
			{
				return this.GetTable<xAR_contact>();
			}
		}
	}
}
