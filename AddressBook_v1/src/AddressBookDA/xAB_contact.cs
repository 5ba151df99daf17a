/*
 * Maps one contact row to an object for LINQ to SQL, raising change events on each column write so
 * the context can track edits, with four child sets (types, idents, fields and group memberships)
 * linked by contact_id. Each child set calls back into this entity when a row is added or removed,
 * and that callback sets or clears the row's parent reference. ToDAL copies a business Contact
 * into the entity, replacing its type, ident and field children; ToBL copies the other way,
 * rebuilding the business lists from the loaded children.
 */
using System;
using System.Data;

namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA
{
	using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;

	/// <summary>
	/// Entity for dbo.xAB_contact. It holds a contact of one owner, with its type, ident, field
	/// and membership rows.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAB_contact")]
	public class xAB_contact : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance is reused for every PropertyChanging event, so raising it allocates
		/// nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _contact_id;

		private string _contact_guid;

		private string _owner_guid;

		private EntitySet<xAB_contact_type> _xAB_contact_types;

		private EntitySet<xAB_contact_ident> _xAB_contact_idents;

		private EntitySet<xAB_contact_field> _xAB_contact_fields;

		private EntitySet<xAB_contact_group_has_contact> _xAB_contact_group_has_contacts;

		public xAB_contact()
		{
			// Each set gets attach and detach callbacks, so adding a row points that row's parent
			// reference at this contact and removing it clears that reference.
			this._xAB_contact_types = new EntitySet<xAB_contact_type>(new Action<xAB_contact_type>(this.attach_xAB_contact_types), new Action<xAB_contact_type>(this.detach_xAB_contact_types));
			this._xAB_contact_idents = new EntitySet<xAB_contact_ident>(new Action<xAB_contact_ident>(this.attach_xAB_contact_idents), new Action<xAB_contact_ident>(this.detach_xAB_contact_idents));
			this._xAB_contact_fields = new EntitySet<xAB_contact_field>(new Action<xAB_contact_field>(this.attach_xAB_contact_fields), new Action<xAB_contact_field>(this.detach_xAB_contact_fields));
			this._xAB_contact_group_has_contacts = new EntitySet<xAB_contact_group_has_contact>(new Action<xAB_contact_group_has_contact>(this.attach_xAB_contact_group_has_contacts), new Action<xAB_contact_group_has_contact>(this.detach_xAB_contact_group_has_contacts));
		}

		/// <summary>
		/// Identity key made by the database; AutoSync.OnInsert reads the new value back into this
		/// property after the insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int contact_id
		{
			get
			{
				return this._contact_id;
			}
			set
			{
				// Events fire only on a real change, and PropertyChanging comes before the write
				// so the context can record the old state.
				if ((this._contact_id != value))
				{
					this.SendPropertyChanging();
					this._contact_id = value;
					this.SendPropertyChanged("contact_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_guid", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string contact_guid
		{
			get
			{
				return this._contact_guid;
			}
			set
			{
				if ((this._contact_guid != value))
				{
					this.SendPropertyChanging();
					this._contact_guid = value;
					this.SendPropertyChanged("contact_guid");
				}
			}
		}

		/// <summary>
		/// Nullable in the database, unlike contact_guid above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_owner_guid", DbType="VarChar(255)")]
		public string owner_guid
		{
			get
			{
				return this._owner_guid;
			}
			set
			{
				if ((this._owner_guid != value))
				{
					this.SendPropertyChanging();
					this._owner_guid = value;
					this.SendPropertyChanged("owner_guid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAB_contact_xAB_contact_type", Storage="_xAB_contact_types", ThisKey="contact_id", OtherKey="contact_id")]
		public EntitySet<xAB_contact_type> xAB_contact_types
		{
			get
			{
				return this._xAB_contact_types;
			}
			set
			{
				// Assign replaces the set's contents with the given rows instead of swapping the
				// set object, so the attach and detach callbacks stay in place.
				this._xAB_contact_types.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAB_contact_xAB_contact_ident", Storage="_xAB_contact_idents", ThisKey="contact_id", OtherKey="contact_id")]
		public EntitySet<xAB_contact_ident> xAB_contact_idents
		{
			get
			{
				return this._xAB_contact_idents;
			}
			set
			{
				this._xAB_contact_idents.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAB_contact_xAB_contact_field", Storage="_xAB_contact_fields", ThisKey="contact_id", OtherKey="contact_id")]
		public EntitySet<xAB_contact_field> xAB_contact_fields
		{
			get
			{
				return this._xAB_contact_fields;
			}
			set
			{
				this._xAB_contact_fields.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAB_contact_xAB_contact_group_has_contact", Storage="_xAB_contact_group_has_contacts", ThisKey="contact_id", OtherKey="contact_id")]
		public EntitySet<xAB_contact_group_has_contact> xAB_contact_group_has_contacts
		{
			get
			{
				return this._xAB_contact_group_has_contacts;
			}
			set
			{
				this._xAB_contact_group_has_contacts.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_xAB_contact_types(xAB_contact_type entity)
		{
			// Raised before the child is re-parented so the context sees this contact as changing.
			this.SendPropertyChanging();
			entity.xAB_contact = this;
		}

		private void detach_xAB_contact_types(xAB_contact_type entity)
		{
			this.SendPropertyChanging();
			entity.xAB_contact = null;
		}

		private void attach_xAB_contact_idents(xAB_contact_ident entity)
		{
			this.SendPropertyChanging();
			entity.xAB_contact = this;
		}

		private void detach_xAB_contact_idents(xAB_contact_ident entity)
		{
			this.SendPropertyChanging();
			entity.xAB_contact = null;
		}

		private void attach_xAB_contact_fields(xAB_contact_field entity)
		{
			this.SendPropertyChanging();
			entity.xAB_contact = this;
		}

		private void detach_xAB_contact_fields(xAB_contact_field entity)
		{
			this.SendPropertyChanging();
			// For field rows, nulling the parent triggers DeleteOnNull on
			// xAB_contact_field.xAB_contact, so a field removed from this set is deleted on the
			// next submit.
			entity.xAB_contact = null;
		}

		private void attach_xAB_contact_group_has_contacts(xAB_contact_group_has_contact entity)
		{
			this.SendPropertyChanging();
			entity.xAB_contact = this;
		}

		private void detach_xAB_contact_group_has_contacts(xAB_contact_group_has_contact entity)
		{
			this.SendPropertyChanging();
			// Membership rows also carry DeleteOnNull, so a row removed from this set is deleted
			// on submit.
			entity.xAB_contact = null;
		}

        /// <summary>
        /// The owner comes from the caller, not from lh. Types, idents and fields replace the
        /// stored ones: rows left out are detached, and DeleteOnNull deletes them on submit.
        /// Membership rows are not touched.
        /// </summary>
        public static void ToDAL(Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Contact lh, xAB_contact rh, string ownerGuid)
        {
			// Throws a plain Exception, not ArgumentNullException, so callers that catch by type
			// must catch Exception.
			if (null == lh || rh == null)
			{
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			// ContactId is copied as is; for a contact not stored yet that is 0, and the database
			// fills the identity on insert.
			rh.contact_id = lh.ContactId;
			rh.contact_guid = lh.ContactGuid;
			rh.owner_guid = ownerGuid;

			// Clear detaches every existing type row first: with ContactTypes [1, 2], exactly two
			// new type rows end up attached, whatever was there before.
			rh.xAB_contact_types.Clear();
			foreach (int contactType in lh.ContactTypes)
			{
				// Only contact_type is set; the link to this contact comes from the attach
				// callback when the row is added to the set.
				rh.xAB_contact_types.Add(new xAB_contact_type { contact_type = contactType });
			}
			rh.xAB_contact_idents.Clear();
			foreach (var bl in lh.Idents)
			{
				var dl = new xAB_contact_ident();
				xAB_contact_ident.ToDAL(bl, dl);
				rh.xAB_contact_idents.Add(dl);
			}
			rh.xAB_contact_fields.Clear();
			foreach (var bl in lh.Fields)
			{
				var dl = new xAB_contact_field();
				// xAB_contact_field.ToDAL throws on a null bl, so a null entry in lh.Fields stops
				// the copy part way, after types and idents were already replaced.
				xAB_contact_field.ToDAL(bl, dl);
				rh.xAB_contact_fields.Add(dl);
			}
        }

		// Transform from DataAccessLayer class to BusinessLogicLayer class.
        public static void ToBL(xAB_contact lh, Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Contact rh)
        {
            // Both arguments are checked before any property of rh is touched.
            if (rh == null || lh == null)
			{
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			rh.ContactId = lh.contact_id;
			rh.ContactGuid = lh.contact_guid;
			rh.OwnerGuid = lh.owner_guid;

			// Each list on rh is cleared first, so a reused Contact afterwards holds only lh's
			// values; group memberships are not copied.
			rh.ContactTypes.Clear();
			// Enumerating the child sets can trigger LINQ to SQL deferred loading when lh is
			// attached to a context that allows it.
			foreach (var dl in lh.xAB_contact_types)
			{
				rh.ContactTypes.Add(dl.contact_type);
			}
			rh.Idents.Clear();
			foreach (var dl in lh.xAB_contact_idents)
			{
				var bl = new Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Ident();
				xAB_contact_ident.ToBL(dl, bl);
				rh.Idents.Add(bl);
			}
			rh.Fields.Clear();
			foreach (var dl in lh.xAB_contact_fields)
			{
				var bl = new Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Field();
				xAB_contact_field.ToBL(dl, bl);
				rh.Fields.Add(bl);
			}
        }
	}
}
