/*
 * Maps three database tables to LINQ to SQL entity classes: an organization and two kinds of
 * original contact address, electronic and geographic. Each one points to a contact row through
 * contact_id. Every property setter does nothing when the value is unchanged. On a real change it
 * raises PropertyChanging before writing the field and PropertyChanged after, so a DataContext
 * change tracker can record the edit. The xAR_contact setters keep both ends of a link in step:
 * the organization sets the contact's single xAR_organization reference, while each address adds
 * itself to or removes itself from one of the contact's collections. The organization class also
 * has static ToDAL and ToBL methods that copy six descriptive fields between the entity and the
 * business-layer Organization.
 */
namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryDA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// One row of dbo.xAR_organization. Its primary key, contact_id, is also its foreign key to the
	/// contact, so the table can hold at most one organization per contact. It stores the current
	/// values in six columns and a second set of original_* columns alongside them.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_organization")]
	public class xAR_organization : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared, empty-named argument object is reused for every PropertyChanging raise,
		/// so no allocation happens per change. Listeners are told only that something is about to
		/// change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _contact_id;
		
		private string _organization_name;
		
		private string _county_number;
		
		private string _county_name;
		
		private string _resh_id;
		
		private string _organization_number;
		
		private string _derived_organization_id;

		private string _original_organization_name;
		
		private string _original_county_number;
		
		private string _original_county_name;
		
		private string _original_resh_id;
		
		private string _original_organization_number;
		
		private string _original_derived_organization_id;

		/// <summary>
		/// Holds the linked contact entity. HasLoadedOrAssignedValue on this reference decides
		/// whether the raw contact_id may still be written directly.
		/// </summary>
		private EntityRef<xAR_contact> _xAR_contact;

		public xAR_organization()
		{
			// The default struct is an empty reference with nothing loaded or assigned, so
			// contact_id stays writable until a contact is attached.
			_xAR_contact = default(EntityRef<xAR_contact>);
		}
		
		/// <summary>
		/// This is both the primary key and the foreign key used by the xAR_contact association.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// Once a contact entity is loaded or assigned, the key must follow that
					// entity. Writing a different id here would split the two apart, so the code
					// throws instead; re-point the row by setting xAR_contact.
					if (this._xAR_contact.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The changing notification comes before the field write so that a tracker can
					// take its snapshot of the old value first.
					this.SendPropertyChanging();
					this._contact_id = value;
					this.SendPropertyChanged("contact_id");
				}
			}
		}
		
		/// <summary>
		/// The != test compares string contents, so assigning "X" over an existing "X" raises no
		/// events and the row is not marked as modified.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organization_name", DbType="VarChar(255)")]
		public string organization_name
		{
			get
			{
				return this._organization_name;
			}
			set
			{
				if ((this._organization_name != value))
				{
					this.SendPropertyChanging();
					this._organization_name = value;
					this.SendPropertyChanged("organization_name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_county_number", DbType="VarChar(255)")]
		public string county_number
		{
			get
			{
				return this._county_number;
			}
			set
			{
				if ((this._county_number != value))
				{
					this.SendPropertyChanging();
					this._county_number = value;
					this.SendPropertyChanged("county_number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_county_name", DbType="VarChar(255)")]
		public string county_name
		{
			get
			{
				return this._county_name;
			}
			set
			{
				if ((this._county_name != value))
				{
					this.SendPropertyChanging();
					this._county_name = value;
					this.SendPropertyChanged("county_name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resh_id", DbType="VarChar(255)")]
		public string resh_id
		{
			get
			{
				return this._resh_id;
			}
			set
			{
				if ((this._resh_id != value))
				{
					this.SendPropertyChanging();
					this._resh_id = value;
					this.SendPropertyChanged("resh_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organization_number", DbType="VarChar(255)")]
		public string organization_number
		{
			get
			{
				return this._organization_number;
			}
			set
			{
				if ((this._organization_number != value))
				{
					this.SendPropertyChanging();
					this._organization_number = value;
					this.SendPropertyChanged("organization_number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_derived_organization_id", DbType="VarChar(255)")]
		public string derived_organization_id
		{
			get
			{
				return this._derived_organization_id;
			}
			set
			{
				if ((this._derived_organization_id != value))
				{
					this.SendPropertyChanging();
					this._derived_organization_id = value;
					this.SendPropertyChanged("derived_organization_id");
				}
			}
		}

		
		/// <summary>
		/// The original_* columns are independent storage. ToDAL and ToBL never read or write them;
		/// only direct property assignments change them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_organization_name", DbType="VarChar(255)")]
		public string original_organization_name
		{
			get
			{
				return this._original_organization_name;
			}
			set
			{
				if ((this._original_organization_name != value))
				{
					this.SendPropertyChanging();
					this._original_organization_name = value;
					this.SendPropertyChanged("original_organization_name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_county_number", DbType="VarChar(255)")]
		public string original_county_number
		{
			get
			{
				return this._original_county_number;
			}
			set
			{
				if ((this._original_county_number != value))
				{
					this.SendPropertyChanging();
					this._original_county_number = value;
					this.SendPropertyChanged("original_county_number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_county_name", DbType="VarChar(255)")]
		public string original_county_name
		{
			get
			{
				return this._original_county_name;
			}
			set
			{
				if ((this._original_county_name != value))
				{
					this.SendPropertyChanging();
					this._original_county_name = value;
					this.SendPropertyChanged("original_county_name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_resh_id", DbType="VarChar(255)")]
		public string original_resh_id
		{
			get
			{
				return this._original_resh_id;
			}
			set
			{
				if ((this._original_resh_id != value))
				{
					this.SendPropertyChanging();
					this._original_resh_id = value;
					this.SendPropertyChanged("original_resh_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_organization_number", DbType="VarChar(255)")]
		public string original_organization_number
		{
			get
			{
				return this._original_organization_number;
			}
			set
			{
				if ((this._original_organization_number != value))
				{
					this.SendPropertyChanging();
					this._original_organization_number = value;
					this.SendPropertyChanged("original_organization_number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_derived_organization_id", DbType="VarChar(255)")]
		public string original_derived_organization_id
		{
			get
			{
				return this._original_derived_organization_id;
			}
			set
			{
				if ((this._original_derived_organization_id != value))
				{
					this.SendPropertyChanging();
					this._original_derived_organization_id = value;
					this.SendPropertyChanged("original_derived_organization_id");
				}
			}
		}
		
		/// <summary>
		/// A foreign-key association on contact_id. Because DeleteOnNull is true, setting
		/// xAR_contact to null marks this row for deletion at SubmitChanges rather than leaving it
		/// without a contact. DeleteRule only describes the cascade that the database schema uses.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_organization", Storage="_xAR_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAR_contact xAR_contact
		{
			get
			{
				return this._xAR_contact.Entity;
			}
			set
			{
				xAR_contact previousValue = this._xAR_contact.Entity;
				// The second condition lets the very first assignment through even when the value
				// equals the current Entity (for example, null over an empty reference), so the
				// reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._xAR_contact.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Detaches from the previous contact on both ends, this reference and the
						// contact's back-reference, before attaching the new one.
						this._xAR_contact.Entity = null;
						previousValue.xAR_organization = null;
					}
					this._xAR_contact.Entity = value;
					if ((value != null))
					{
						value.xAR_organization = this;
						// Writes the backing field rather than the contact_id property. The
						// property setter would throw here, because the reference now has an
						// assigned value.
						this._contact_id = value.contact_id;
					}
					else
					{
						// Detaching sets the key to 0. Together with DeleteOnNull, the row then
						// counts as orphaned and is deleted rather than updated.
						this._contact_id = default(int);
					}
					this.SendPropertyChanged("xAR_contact");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only when there are subscribers. Derived classes may override it to add
		/// behaviour around notifications.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a new argument object that carries the property name, unlike the shared empty
		/// object used for changing notifications.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Copies the six descriptive fields from the business object into the entity. contact_id,
        /// the contact link and the original_* columns are left untouched, so the caller must set
        /// those separately. Each assignment goes through a setter, so only values that actually
        /// differ raise events and get tracked.
        /// </summary>
        public static void ToDAL(AddressRegistryBLClasses.Organization lh, xAR_organization rh)
        {
            // If either argument is null, a plain Exception is thrown before any field is copied,
            // so the target is never left half-filled.
            if (lh == null || rh == null)
            {
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
            }
            rh.organization_name = lh.Name;
            rh.county_number = lh.CountyNumber;
            rh.county_name = lh.CountyName;
            rh.resh_id = lh.ReshId;
            rh.organization_number = lh.OrganizationNumber;
            rh.derived_organization_id = lh.DerivedOrganizationId;
         }

        /// <summary>
        /// The reverse of ToDAL: it copies the same six entity columns onto the business object's
        /// properties and leaves the business object's other members as they were.
        /// </summary>
        public static void ToBL(xAR_organization lh, AddressRegistryBLClasses.Organization rh)
        {
            if (lh == null || rh == null)
            {
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
            }
             rh.Name = lh.organization_name;
             rh.CountyNumber = lh.county_number;
             rh.CountyName = lh.county_name;
             rh.ReshId = lh.resh_id;
             rh.OrganizationNumber = lh.organization_number;
             rh.DerivedOrganizationId = lh.derived_organization_id;
        }
	}
	
	/// <summary>
	/// One row of dbo.xAR_original_contact_electronic_address. It has its own generated key, so a
	/// single contact can own many of these rows through the plain contact_id column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_original_contact_electronic_address")]
	public class xAR_original_contact_electronic_address : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _original_contact_electronic_address_id;
		
		private int _contact_id;
		
		private string _address_type;
		
		private string _address;
		
		private string _description;
		
		private EntityRef<xAR_contact> _xAR_contact;
		
		public xAR_original_contact_electronic_address()
		{
			_xAR_contact = default(EntityRef<xAR_contact>);
		}
		
		/// <summary>
		/// The database generates this identity value. AutoSync.OnInsert reads it back after the
		/// insert, so a new, unsaved instance reports 0 until SubmitChanges has run.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_contact_electronic_address_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int original_contact_electronic_address_id
		{
			get
			{
				return this._original_contact_electronic_address_id;
			}
			set
			{
				if ((this._original_contact_electronic_address_id != value))
				{
					this.SendPropertyChanging();
					this._original_contact_electronic_address_id = value;
					this.SendPropertyChanged("original_contact_electronic_address_id");
				}
			}
		}
		
		/// <summary>
		/// An ordinary column here, not part of the key. It carries the same guard as the
		/// organization's contact_id: it cannot be changed once a contact entity is attached.
		/// </summary>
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
					if (this._xAR_contact.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._contact_id = value;
					this.SendPropertyChanged("contact_id");
				}
			}
		}
		
		/// <summary>
		/// A required column of at most 20 characters. CanBeNull=false tells the mapping that null
		/// is not a valid value for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address_type", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string address_type
		{
			get
			{
				return this._address_type;
			}
			set
			{
				if ((this._address_type != value))
				{
					this.SendPropertyChanging();
					this._address_type = value;
					this.SendPropertyChanged("address_type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address", DbType="VarChar(255)")]
		public string address
		{
			get
			{
				return this._address;
			}
			set
			{
				if ((this._address != value))
				{
					this.SendPropertyChanging();
					this._address = value;
					this.SendPropertyChanged("address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(255)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		/// <summary>
		/// A many-to-one link to the contact. Setting it to null marks this address for deletion
		/// because DeleteOnNull is true.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_original_contact_electronic_address", Storage="_xAR_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAR_contact xAR_contact
		{
			get
			{
				return this._xAR_contact.Entity;
			}
			set
			{
				xAR_contact previousValue = this._xAR_contact.Entity;
				if (((previousValue != value) 
							|| (this._xAR_contact.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._xAR_contact.Entity = null;
						// Removes this address from the old contact's electronic address
						// collection, so that collection no longer lists a row that now points
						// elsewhere.
						previousValue.xAR_original_contact_electronic_addresses.Remove(this);
					}
					this._xAR_contact.Entity = value;
					if ((value != null))
					{
						// Adds this address to the new contact's collection, then copies that
						// contact's id into the backing field directly, bypassing the guarded
						// contact_id setter.
						value.xAR_original_contact_electronic_addresses.Add(this);
						this._contact_id = value.contact_id;
					}
					else
					{
						this._contact_id = default(int);
					}
					this.SendPropertyChanged("xAR_contact");
				}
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
	}
	
	/// <summary>
	/// One row of dbo.xAR_original_contact_geographic_address. It follows the same pattern as the
	/// electronic address, with a generated key and a many-to-one contact link, and adds street,
	/// number, postal and PO box columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_original_contact_geographic_address")]
	public class xAR_original_contact_geographic_address : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _original_contact_geographic_address_id;
		
		private int _contact_id;
		
		private string _address_type;
		
		private string _streetname;
		
		private string _streetnumber;
		
		private string _zip_code;

        private string _postal_area;

        private string _po_box_number;
		
		private EntityRef<xAR_contact> _xAR_contact;
		
		public xAR_original_contact_geographic_address()
		{
			_xAR_contact = default(EntityRef<xAR_contact>);
		}
		
		/// <summary>
		/// The value is 0 before insert and is filled in from the database identity after
		/// SubmitChanges, through AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_contact_geographic_address_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int original_contact_geographic_address_id
		{
			get
			{
				return this._original_contact_geographic_address_id;
			}
			set
			{
				if ((this._original_contact_geographic_address_id != value))
				{
					this.SendPropertyChanging();
					this._original_contact_geographic_address_id = value;
					this.SendPropertyChanged("original_contact_geographic_address_id");
				}
			}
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
					if (this._xAR_contact.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._contact_id = value;
					this.SendPropertyChanged("contact_id");
				}
			}
		}
		
		/// <summary>
		/// Required, with a limit of 20 characters. The street and postal columns below are all
		/// optional VarChar(255).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address_type", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string address_type
		{
			get
			{
				return this._address_type;
			}
			set
			{
				if ((this._address_type != value))
				{
					this.SendPropertyChanging();
					this._address_type = value;
					this.SendPropertyChanged("address_type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_streetname", DbType="VarChar(255)")]
		public string streetname
		{
			get
			{
				return this._streetname;
			}
			set
			{
				if ((this._streetname != value))
				{
					this.SendPropertyChanging();
					this._streetname = value;
					this.SendPropertyChanged("streetname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_streetnumber", DbType="VarChar(255)")]
		public string streetnumber
		{
			get
			{
				return this._streetnumber;
			}
			set
			{
				if ((this._streetnumber != value))
				{
					this.SendPropertyChanging();
					this._streetnumber = value;
					this.SendPropertyChanged("streetnumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zip_code", DbType="VarChar(255)")]
		public string zip_code
		{
			get
			{
				return this._zip_code;
			}
			set
			{
				if ((this._zip_code != value))
				{
					this.SendPropertyChanging();
					this._zip_code = value;
					this.SendPropertyChanged("zip_code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_postal_area", DbType="VarChar(255)")]
		public string postal_area
		{
			get
			{
				return this._postal_area;
			}
			set
			{
				if ((this._postal_area != value))
				{
					this.SendPropertyChanging();
					this._postal_area = value;
					this.SendPropertyChanged("postal_area");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_po_box_number", DbType="VarChar(255)")]
		public string po_box_number
		{
			get
			{
				return this._po_box_number;
			}
			set
			{
				if ((this._po_box_number != value))
				{
					this.SendPropertyChanging();
					this._po_box_number = value;
					this.SendPropertyChanged("po_box_number");
				}
			}
		}
		
		/// <summary>
		/// The contact's geographic address collection is the other end of this link. A null
		/// assignment schedules this row for deletion because DeleteOnNull is true.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_original_contact_geographic_address", Storage="_xAR_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAR_contact xAR_contact
		{
			get
			{
				return this._xAR_contact.Entity;
			}
			set
			{
				xAR_contact previousValue = this._xAR_contact.Entity;
				if (((previousValue != value) 
							|| (this._xAR_contact.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._xAR_contact.Entity = null;
						// The address is taken out of the previous contact's collection before
						// joining the new one, so it is never listed under two contacts at once.
						previousValue.xAR_original_contact_geographic_addresses.Remove(this);
					}
					this._xAR_contact.Entity = value;
					if ((value != null))
					{
						// The address joins the new contact's collection, and the key is copied
						// straight into _contact_id because the public setter would throw once a
						// contact is attached.
						value.xAR_original_contact_geographic_addresses.Add(this);
						this._contact_id = value.contact_id;
					}
					else
					{
						this._contact_id = default(int);
					}
					this.SendPropertyChanged("xAR_contact");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Reuses the class's shared empty argument object, so no property name is reported before
		/// a change.
		/// </summary>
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
	}
}
#pragma warning restore 1591
