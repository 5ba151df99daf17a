using System;
using System.Linq;
using System.Transactions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryDA
{
	/// <summary>
	/// Data access for the local copy of the register, the xAR_ tables. Each public method runs in
	/// its own ReadCommitted scope, joining the caller's transaction when there is one.
	/// </summary>
	public class AddressRegistryDataLayer : DataLayerBase<AddressRegistryDataContext>
	{
		#region Required implementations
		public override string RequiredModuleVersion
		{
			get { return "0.0.1"; }
		}

		public override string ModuleName
		{
			get { return "AddressRegistry"; }
		}

		public override string ModulePrefix
		{
			get { return "xAR_"; }
		}

		public override System.Reflection.Assembly DbScriptAssembly
		{
			get { return null; }
		}

		public AddressRegistryDataLayer(string connectionString) : base(connectionString) { }
		#endregion

		#region Contacts
		/// <summary>
		/// The contact with this GUID as its Organization, Person or Service, or null when there is
		/// none.
		/// </summary>
		public Contact GetContactFromGuid(string contactGuid)
		{
			ReloadDataContext();
			using (TransactionScope scope = TX())
			{
				Contact contact = null;
				xAR_contact xc = DC.xAR_contacts.Where(c => c.contact_guid == contactGuid).SingleOrDefault();
				if (xc != null)
				{
					contact = NewContact((enumContactType)xc.contact_type);
					xAR_contact.ToBL(xc, contact);
				}
				scope.Complete();
				return contact;
			}
		}

		/// <summary>
		/// Inserts the contact, or replaces the stored one with the same GUID, and returns its GUID
		/// (a new one when it had none). A parent organization that is not stored yet is stored
		/// first.
		/// </summary>
		public string StoreContact(Contact contact, enumContactCreator contactCreator)
		{
			ReloadDataContext();
			using (TransactionScope scope = TX())
			{
				StoreContactImpl(contact, contactCreator);
				scope.Complete();
				return contact.ContactGuid;
			}
		}

		private void StoreContactImpl(Contact contact, enumContactCreator contactCreator)
		{
			if (contact.ParentOrg != null && contact.ParentOrg.ContactId == 0)
			{
				StoreContactImpl(contact.ParentOrg, contactCreator);
			}

			xAR_contact xc = null;
			if (string.IsNullOrEmpty(contact.ContactGuid))
			{
				contact.ContactGuid = Guid.NewGuid().ToString();
			}
			else
			{
				xc = DC.xAR_contacts.Where(c => c.contact_guid == contact.ContactGuid).SingleOrDefault();
			}

			if (xc == null)
			{
				xc = new xAR_contact();
				contact.ContactId = 0;
				DC.xAR_contacts.InsertOnSubmit(xc);
			}
			else
			{
				contact.ContactId = xc.contact_id;
			}
			xAR_contact.ToDAL(contact, xc, contactCreator);
			DC.SubmitChanges();
			contact.ContactId = xc.contact_id;
		}

		/// <summary>
		/// Deletes the contact with this GUID and, through the schema, all its rows; an unknown
		/// GUID deletes nothing.
		/// </summary>
		public void DeleteContact(string contactGuid)
		{
			ReloadDataContext();
			using (TransactionScope scope = TX())
			{
				xAR_contact xc = DC.xAR_contacts.Where(c => c.contact_guid == contactGuid).SingleOrDefault();
				if (xc != null)
				{
					DC.xAR_contacts.DeleteOnSubmit(xc);
					DC.SubmitChanges();
				}
				scope.Complete();
			}
		}

		private static Contact NewContact(enumContactType contactType)
		{
			switch (contactType)
			{
				case enumContactType.Organization:
					return new Organization();
				case enumContactType.Person:
					return new Person();
				case enumContactType.Service:
					return new Service();
				default:
					throw new Exception(string.Format("Invalid contact type {0}. Unable to convert contact", contactType));
			}
		}
		#endregion
	}
}
