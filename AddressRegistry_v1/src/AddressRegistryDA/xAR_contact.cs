/*
 * Maps one row of the dbo.xAR_contact table to an object that LINQ to SQL can track, and converts
 * between that row object and the business-layer Contact. Each column setter skips equal values.
 * Otherwise it runs its partial Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged and runs its Changed hook, and this is the path the DataContext uses to track
 * edits. Child collections are EntitySets whose attach and detach callbacks set or clear the
 * child's back reference, keeping both ends of each relation in step. A contact may point at a
 * parent contact through parent_organization_contact_id, and may own one organization, person or
 * service row keyed by the same contact_id. ToDAL and ToBL copy the scalar columns, pick the
 * subtype from the contact type, and rebuild the child collections from scratch.
 */
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryDA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_contact")]
	public partial class xAR_contact : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging notification so no new args object is built per call.
		/// Because the property name is empty, PropertyChanging listeners cannot tell which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key filled by the database on insert. It keeps the int default of 0
		/// until assigned or synced back after insert.
		/// </summary>
		private int _contact_id;
		
		private string _contact_guid;
		
		private int _contact_type;
		
		private int _contact_owner;
		
		/// <summary>
		/// Foreign key to the parent contact's contact_id, where null means no parent. The
		/// xAR_contact1 setter writes this field directly to keep it equal to the referenced
		/// parent's id.
		/// </summary>
		private System.Nullable<int> _parent_organization_contact_id;
		
		private string _her_id;
		
		private System.Nullable<System.DateTime> _valid_from;
		
		private System.Nullable<System.DateTime> _valid_to;
		
		private string _original_her_id;
		
		private System.Nullable<System.DateTime> _original_valid_from;
		
		private System.Nullable<System.DateTime> _original_valid_to;
		
		private string _certificate_encrypt;
		
		private string _certificate_sign;
		
		private System.Nullable<System.DateTime> _last_her_sync;
		
		/// <summary>
		/// Child contacts whose parent_organization_contact_id equals this contact_id. This is the
		/// inverse side of _xAR_contact1, and both sides are kept in step through
		/// attach_xAR_contacts and detach_xAR_contacts.
		/// </summary>
		private EntitySet<xAR_contact> _xAR_contacts;
		
		private EntitySet<xAR_contact_certificate> _xAR_contact_certificates;
		
		private EntitySet<xAR_contact_detail_field_group> _xAR_contact_detail_field_groups;
		
		private EntitySet<xAR_contact_electronic_address> _xAR_contact_electronic_addresses;
		
		private EntitySet<xAR_contact_geographic_address> _xAR_contact_geographic_addresses;
		
		private EntitySet<xAR_contact_ident> _xAR_contact_idents;
		
		/// <summary>
		/// One-to-one link to an organization row sharing this contact_id. The organization row
		/// holds the key, so assigning it never changes any column of this contact.
		/// </summary>
		private EntityRef<xAR_organization> _xAR_organization;
		
		private EntitySet<xAR_original_contact_electronic_address> _xAR_original_contact_electronic_addresses;
		
		private EntitySet<xAR_original_contact_geographic_address> _xAR_original_contact_geographic_addresses;
		
		/// <summary>
		/// One-to-one link to a person row sharing this contact_id, handled the same way as the
		/// organization link.
		/// </summary>
		private EntityRef<xAR_person> _xAR_person;
		
		/// <summary>
		/// One-to-one link to a service row sharing this contact_id, handled the same way as the
		/// organization link.
		/// </summary>
		private EntityRef<xAR_service> _xAR_service;
		
		/// <summary>
		/// Parent contact reference, the foreign-key side of the self relation whose key is
		/// _parent_organization_contact_id.
		/// </summary>
		private EntityRef<xAR_contact> _xAR_contact1;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// By C# rules, a call to a partial method that has no implementing part is dropped
		/// together with its argument evaluation. A partial class part may implement any of these
		/// hooks to react to creation or to a column change.
		/// </summary>
		partial void OnCreated();
		partial void Oncontact_idChanging(int value);
		partial void Oncontact_idChanged();
		partial void Oncontact_guidChanging(string value);
		partial void Oncontact_guidChanged();
		partial void Oncontact_typeChanging(int value);
		partial void Oncontact_typeChanged();
		partial void Oncontact_ownerChanging(int value);
		partial void Oncontact_ownerChanged();
		partial void Onparent_organization_contact_idChanging(System.Nullable<int> value);
		partial void Onparent_organization_contact_idChanged();
		partial void Onher_idChanging(string value);
		partial void Onher_idChanged();
		partial void Onvalid_fromChanging(System.Nullable<System.DateTime> value);
		partial void Onvalid_fromChanged();
		partial void Onvalid_toChanging(System.Nullable<System.DateTime> value);
		partial void Onvalid_toChanged();
		partial void Onoriginal_her_idChanging(string value);
		partial void Onoriginal_her_idChanged();
		partial void Onoriginal_valid_fromChanging(System.Nullable<System.DateTime> value);
		partial void Onoriginal_valid_fromChanged();
		partial void Onoriginal_valid_toChanging(System.Nullable<System.DateTime> value);
		partial void Onoriginal_valid_toChanged();
		partial void Oncertificate_encryptChanging(string value);
		partial void Oncertificate_encryptChanged();
		partial void Oncertificate_signChanging(string value);
		partial void Oncertificate_signChanged();
		partial void Onlast_her_syncChanging(System.Nullable<System.DateTime> value);
		partial void Onlast_her_syncChanged();
		#endregion
		
		/// <summary>
		/// Each EntitySet is given attach and detach callbacks, so adding a child runs the matching
		/// attach_ method below and removing one runs the detach_ method. The EntityRef fields
		/// start empty, so HasLoadedOrAssignedValue is false until a load or an assignment.
		/// OnCreated runs last, so an implementation of it sees every collection already built.
		/// </summary>
		public xAR_contact()
		{
			this._xAR_contacts = new EntitySet<xAR_contact>(new Action<xAR_contact>(this.attach_xAR_contacts), new Action<xAR_contact>(this.detach_xAR_contacts));
			this._xAR_contact_certificates = new EntitySet<xAR_contact_certificate>(new Action<xAR_contact_certificate>(this.attach_xAR_contact_certificates), new Action<xAR_contact_certificate>(this.detach_xAR_contact_certificates));
			this._xAR_contact_detail_field_groups = new EntitySet<xAR_contact_detail_field_group>(new Action<xAR_contact_detail_field_group>(this.attach_xAR_contact_detail_field_groups), new Action<xAR_contact_detail_field_group>(this.detach_xAR_contact_detail_field_groups));
			this._xAR_contact_electronic_addresses = new EntitySet<xAR_contact_electronic_address>(new Action<xAR_contact_electronic_address>(this.attach_xAR_contact_electronic_addresses), new Action<xAR_contact_electronic_address>(this.detach_xAR_contact_electronic_addresses));
			this._xAR_contact_geographic_addresses = new EntitySet<xAR_contact_geographic_address>(new Action<xAR_contact_geographic_address>(this.attach_xAR_contact_geographic_addresses), new Action<xAR_contact_geographic_address>(this.detach_xAR_contact_geographic_addresses));
			this._xAR_contact_idents = new EntitySet<xAR_contact_ident>(new Action<xAR_contact_ident>(this.attach_xAR_contact_idents), new Action<xAR_contact_ident>(this.detach_xAR_contact_idents));
			this._xAR_organization = default(EntityRef<xAR_organization>);
			this._xAR_original_contact_electronic_addresses = new EntitySet<xAR_original_contact_electronic_address>(new Action<xAR_original_contact_electronic_address>(this.attach_xAR_original_contact_electronic_addresses), new Action<xAR_original_contact_electronic_address>(this.detach_xAR_original_contact_electronic_addresses));
			this._xAR_original_contact_geographic_addresses = new EntitySet<xAR_original_contact_geographic_address>(new Action<xAR_original_contact_geographic_address>(this.attach_xAR_original_contact_geographic_addresses), new Action<xAR_original_contact_geographic_address>(this.detach_xAR_original_contact_geographic_addresses));
			this._xAR_person = default(EntityRef<xAR_person>);
			this._xAR_service = default(EntityRef<xAR_service>);
			this._xAR_contact1 = default(EntityRef<xAR_contact>);
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.OnInsert makes LINQ to SQL copy the database-generated identity back into this
		/// property after the row is inserted.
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
				// An equal value returns at once: no hook runs and no event fires, so reassigning
				// the current value does not mark the entity as changed.
				if ((this._contact_id != value))
				{
					// Order matters here. The Changing hook and PropertyChanging come before the
					// store, so a tracker can capture the old value. PropertyChanged and the
					// Changed hook follow once the new value is in place.
					this.Oncontact_idChanging(value);
					this.SendPropertyChanging();
					this._contact_id = value;
					this.SendPropertyChanged("contact_id");
					this.Oncontact_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Maps to a NOT NULL VarChar(255) column, but the setter accepts null and any length
		/// without checking either.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_guid", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string contact_guid
		{
			get
			{
				return this._contact_guid;
			}
			set
			{
				// For strings, != compares contents, so assigning an equal but distinct string
				// instance changes nothing.
				if ((this._contact_guid != value))
				{
					this.Oncontact_guidChanging(value);
					this.SendPropertyChanging();
					this._contact_guid = value;
					this.SendPropertyChanged("contact_guid");
					this.Oncontact_guidChanged();
				}
			}
		}
		
		/// <summary>
		/// Stores an enumContactType value as an int. ToBL casts it back and throws for any value
		/// other than Organization, Person or Service.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_type", DbType="Int NOT NULL")]
		public int contact_type
		{
			get
			{
				return this._contact_type;
			}
			set
			{
				if ((this._contact_type != value))
				{
					this.Oncontact_typeChanging(value);
					this.SendPropertyChanging();
					this._contact_type = value;
					this.SendPropertyChanged("contact_type");
					this.Oncontact_typeChanged();
				}
			}
		}
		
		/// <summary>
		/// Holds the enumContactCreator value that ToDAL receives as its contactCreator argument,
		/// cast to int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_owner", DbType="Int NOT NULL")]
		public int contact_owner
		{
			get
			{
				return this._contact_owner;
			}
			set
			{
				if ((this._contact_owner != value))
				{
					this.Oncontact_ownerChanging(value);
					this.SendPropertyChanging();
					this._contact_owner = value;
					this.SendPropertyChanged("contact_owner");
					this.Oncontact_ownerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parent_organization_contact_id", DbType="Int")]
		public System.Nullable<int> parent_organization_contact_id
		{
			get
			{
				return this._parent_organization_contact_id;
			}
			set
			{
				// Lifted comparison on int?: going from null to 5 or from 5 to null counts as a
				// change, but null to null does not.
				if ((this._parent_organization_contact_id != value))
				{
					// Once the parent reference has been loaded or assigned, the key may only
					// change through xAR_contact1. A direct assignment then throws
					// ForeignKeyReferenceAlreadyHasValueException, so the key and the reference
					// cannot disagree. ToDAL assigns this property directly, so it throws here
					// when rh has a loaded parent whose id differs from lh.ParentOrg's.
					if (this._xAR_contact1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onparent_organization_contact_idChanging(value);
					this.SendPropertyChanging();
					this._parent_organization_contact_id = value;
					this.SendPropertyChanged("parent_organization_contact_id");
					this.Onparent_organization_contact_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable text copied to and from HerId by ToDAL and ToBL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_her_id", DbType="VarChar(255)")]
		public string her_id
		{
			get
			{
				return this._her_id;
			}
			set
			{
				if ((this._her_id != value))
				{
					this.Onher_idChanging(value);
					this.SendPropertyChanging();
					this._her_id = value;
					this.SendPropertyChanged("her_id");
					this.Onher_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable start of validity, copied to and from ValidFrom.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valid_from", DbType="DateTime")]
		public System.Nullable<System.DateTime> valid_from
		{
			get
			{
				return this._valid_from;
			}
			set
			{
				if ((this._valid_from != value))
				{
					this.Onvalid_fromChanging(value);
					this.SendPropertyChanging();
					this._valid_from = value;
					this.SendPropertyChanged("valid_from");
					this.Onvalid_fromChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable end of validity, copied to and from ValidTo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valid_to", DbType="DateTime")]
		public System.Nullable<System.DateTime> valid_to
		{
			get
			{
				return this._valid_to;
			}
			set
			{
				if ((this._valid_to != value))
				{
					this.Onvalid_toChanging(value);
					this.SendPropertyChanging();
					this._valid_to = value;
					this.SendPropertyChanged("valid_to");
					this.Onvalid_toChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_her_id", DbType="VarChar(255)")]
		public string original_her_id
		{
			get
			{
				return this._original_her_id;
			}
			set
			{
				if ((this._original_her_id != value))
				{
					this.Onoriginal_her_idChanging(value);
					this.SendPropertyChanging();
					this._original_her_id = value;
					this.SendPropertyChanged("original_her_id");
					this.Onoriginal_her_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_valid_from", DbType="DateTime")]
		public System.Nullable<System.DateTime> original_valid_from
		{
			get
			{
				return this._original_valid_from;
			}
			set
			{
				if ((this._original_valid_from != value))
				{
					this.Onoriginal_valid_fromChanging(value);
					this.SendPropertyChanging();
					this._original_valid_from = value;
					this.SendPropertyChanged("original_valid_from");
					this.Onoriginal_valid_fromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_valid_to", DbType="DateTime")]
		public System.Nullable<System.DateTime> original_valid_to
		{
			get
			{
				return this._original_valid_to;
			}
			set
			{
				if ((this._original_valid_to != value))
				{
					this.Onoriginal_valid_toChanging(value);
					this.SendPropertyChanging();
					this._original_valid_to = value;
					this.SendPropertyChanged("original_valid_to");
					this.Onoriginal_valid_toChanged();
				}
			}
		}
		
		/// <summary>
		/// VarChar(MAX) text copied to and from CertificateEncrypt. It is a separate value from the
		/// rows held in xAR_contact_certificates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate_encrypt", DbType="VarChar(MAX)")]
		public string certificate_encrypt
		{
			get
			{
				return this._certificate_encrypt;
			}
			set
			{
				if ((this._certificate_encrypt != value))
				{
					this.Oncertificate_encryptChanging(value);
					this.SendPropertyChanging();
					this._certificate_encrypt = value;
					this.SendPropertyChanged("certificate_encrypt");
					this.Oncertificate_encryptChanged();
				}
			}
		}
		
		/// <summary>
		/// VarChar(MAX) text copied to and from CertificateSign.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate_sign", DbType="VarChar(MAX)")]
		public string certificate_sign
		{
			get
			{
				return this._certificate_sign;
			}
			set
			{
				if ((this._certificate_sign != value))
				{
					this.Oncertificate_signChanging(value);
					this.SendPropertyChanging();
					this._certificate_sign = value;
					this.SendPropertyChanged("certificate_sign");
					this.Oncertificate_signChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_last_her_sync", DbType="DateTime")]
		public System.Nullable<System.DateTime> last_her_sync
		{
			get
			{
				return this._last_her_sync;
			}
			set
			{
				if ((this._last_her_sync != value))
				{
					this.Onlast_her_syncChanging(value);
					this.SendPropertyChanging();
					this._last_her_sync = value;
					this.SendPropertyChanged("last_her_sync");
					this.Onlast_her_syncChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter keeps the existing EntitySet instance and its callbacks, and Assign replaces
		/// the set's contents with the given entities.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact", Storage="_xAR_contacts", ThisKey="contact_id", OtherKey="parent_organization_contact_id")]
		public EntitySet<xAR_contact> xAR_contacts
		{
			get
			{
				return this._xAR_contacts;
			}
			set
			{
				this._xAR_contacts.Assign(value);
			}
		}
		
		/// <summary>
		/// A certificate row belongs to this contact when its contact_id equals this contact's
		/// contact_id. The remaining collection properties below follow the same key pairing.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact_certificate", Storage="_xAR_contact_certificates", ThisKey="contact_id", OtherKey="contact_id")]
		public EntitySet<xAR_contact_certificate> xAR_contact_certificates
		{
			get
			{
				return this._xAR_contact_certificates;
			}
			set
			{
				this._xAR_contact_certificates.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact_detail_field_group", Storage="_xAR_contact_detail_field_groups", ThisKey="contact_id", OtherKey="contact_id")]
		public EntitySet<xAR_contact_detail_field_group> xAR_contact_detail_field_groups
		{
			get
			{
				return this._xAR_contact_detail_field_groups;
			}
			set
			{
				this._xAR_contact_detail_field_groups.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact_electronic_address", Storage="_xAR_contact_electronic_addresses", ThisKey="contact_id", OtherKey="contact_id")]
		public EntitySet<xAR_contact_electronic_address> xAR_contact_electronic_addresses
		{
			get
			{
				return this._xAR_contact_electronic_addresses;
			}
			set
			{
				this._xAR_contact_electronic_addresses.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact_geographic_address", Storage="_xAR_contact_geographic_addresses", ThisKey="contact_id", OtherKey="contact_id")]
		public EntitySet<xAR_contact_geographic_address> xAR_contact_geographic_addresses
		{
			get
			{
				return this._xAR_contact_geographic_addresses;
			}
			set
			{
				this._xAR_contact_geographic_addresses.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact_ident", Storage="_xAR_contact_idents", ThisKey="contact_id", OtherKey="contact_id")]
		public EntitySet<xAR_contact_ident> xAR_contact_idents
		{
			get
			{
				return this._xAR_contact_idents;
			}
			set
			{
				this._xAR_contact_idents.Assign(value);
			}
		}
		
		/// <summary>
		/// With IsUnique and IsForeignKey=false, at most one organization row exists per contact,
		/// and that row carries the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_organization", Storage="_xAR_organization", ThisKey="contact_id", OtherKey="contact_id", IsUnique=true, IsForeignKey=false)]
		public xAR_organization xAR_organization
		{
			get
			{
				return this._xAR_organization.Entity;
			}
			set
			{
				xAR_organization previousValue = this._xAR_organization.Entity;
				// The setter also proceeds when nothing has been loaded yet. As a result, a first
				// assignment of null still marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._xAR_organization.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Our own side is cleared before previousValue.xAR_contact is set to null. If
					// that setter then calls back into this property, it finds null on an assigned
					// reference and does nothing.
					if ((previousValue != null))
					{
						this._xAR_organization.Entity = null;
						previousValue.xAR_contact = null;
					}
					this._xAR_organization.Entity = value;
					if ((value != null))
					{
						// Sets the new organization's back reference, so both ends point at each
						// other.
						value.xAR_contact = this;
					}
					this.SendPropertyChanged("xAR_organization");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_original_contact_electronic_address", Storage="_xAR_original_contact_electronic_addresses", ThisKey="contact_id", OtherKey="contact_id")]
		public EntitySet<xAR_original_contact_electronic_address> xAR_original_contact_electronic_addresses
		{
			get
			{
				return this._xAR_original_contact_electronic_addresses;
			}
			set
			{
				this._xAR_original_contact_electronic_addresses.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_original_contact_geographic_address", Storage="_xAR_original_contact_geographic_addresses", ThisKey="contact_id", OtherKey="contact_id")]
		public EntitySet<xAR_original_contact_geographic_address> xAR_original_contact_geographic_addresses
		{
			get
			{
				return this._xAR_original_contact_geographic_addresses;
			}
			set
			{
				this._xAR_original_contact_geographic_addresses.Assign(value);
			}
		}
		
		/// <summary>
		/// Same steps as xAR_organization, applied to the one person row that shares this
		/// contact_id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_person", Storage="_xAR_person", ThisKey="contact_id", OtherKey="contact_id", IsUnique=true, IsForeignKey=false)]
		public xAR_person xAR_person
		{
			get
			{
				return this._xAR_person.Entity;
			}
			set
			{
				xAR_person previousValue = this._xAR_person.Entity;
				if (((previousValue != value) 
							|| (this._xAR_person.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._xAR_person.Entity = null;
						previousValue.xAR_contact = null;
					}
					this._xAR_person.Entity = value;
					if ((value != null))
					{
						value.xAR_contact = this;
					}
					this.SendPropertyChanged("xAR_person");
				}
			}
		}
		
		/// <summary>
		/// Same steps as xAR_organization, applied to the one service row that shares this
		/// contact_id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_service", Storage="_xAR_service", ThisKey="contact_id", OtherKey="contact_id", IsUnique=true, IsForeignKey=false)]
		public xAR_service xAR_service
		{
			get
			{
				return this._xAR_service.Entity;
			}
			set
			{
				xAR_service previousValue = this._xAR_service.Entity;
				if (((previousValue != value) 
							|| (this._xAR_service.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._xAR_service.Entity = null;
						previousValue.xAR_contact = null;
					}
					this._xAR_service.Entity = value;
					if ((value != null))
					{
						value.xAR_contact = this;
					}
					this.SendPropertyChanged("xAR_service");
				}
			}
		}
		
		/// <summary>
		/// The parent contact is found by matching this contact's parent_organization_contact_id to
		/// the parent's contact_id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact", Storage="_xAR_contact1", ThisKey="parent_organization_contact_id", OtherKey="contact_id", IsForeignKey=true)]
		public xAR_contact xAR_contact1
		{
			get
			{
				return this._xAR_contact1.Entity;
			}
			set
			{
				xAR_contact previousValue = this._xAR_contact1.Entity;
				if (((previousValue != value) 
							|| (this._xAR_contact1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._xAR_contact1.Entity = null;
						// Removing this contact from the old parent's set runs
						// detach_xAR_contacts, which sets this property to null again. Entity is
						// already null and the reference is assigned, so that nested call does
						// nothing.
						previousValue.xAR_contacts.Remove(this);
					}
					this._xAR_contact1.Entity = value;
					if ((value != null))
					{
						// Add runs attach_xAR_contacts, which assigns this property to value
						// again. Entity already equals value and is assigned, so the nested call
						// returns without work.
						value.xAR_contacts.Add(this);
						// The key is written to the backing field because the public setter would
						// throw now that the reference is assigned. For example, assigning a
						// parent whose contact_id is 42 leaves parent_organization_contact_id at
						// 42. The id is copied as it stands at this moment.
						this._parent_organization_contact_id = value.contact_id;
					}
					else
					{
						// Clearing the parent also sets the key to null, so having no parent
						// always means a null foreign key.
						this._parent_organization_contact_id = default(Nullable<int>);
					}
					this.SendPropertyChanged("xAR_contact1");
				}
			}
		}
		
		/// <summary>
		/// PropertyChanging is raised before every column or reference change and also by the
		/// attach and detach callbacks. PropertyChanged is raised after each change with the
		/// property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when there are no subscribers. It always passes the shared empty-name args,
		/// never the property's own name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new args object on each call so that listeners receive the changed property's
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a contact is added to xAR_contacts. Pointing the child's xAR_contact1 at this
		/// contact also sets the child's parent_organization_contact_id to this contact_id.
		/// </summary>
		private void attach_xAR_contacts(xAR_contact entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact1 = this;
		}
		
		/// <summary>
		/// Runs when a contact is removed from xAR_contacts. Setting the child's xAR_contact1 to
		/// null also sets the child's parent key to null.
		/// </summary>
		private void detach_xAR_contacts(xAR_contact entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact1 = null;
		}
		
		/// <summary>
		/// The remaining callbacks follow one pattern. On add, the child's xAR_contact property is
		/// set to this contact, and on remove it is set to null. Each callback first raises
		/// PropertyChanging on this parent.
		/// </summary>
		private void attach_xAR_contact_certificates(xAR_contact_certificate entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = this;
		}
		
		private void detach_xAR_contact_certificates(xAR_contact_certificate entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = null;
		}
		
		private void attach_xAR_contact_detail_field_groups(xAR_contact_detail_field_group entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = this;
		}
		
		private void detach_xAR_contact_detail_field_groups(xAR_contact_detail_field_group entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = null;
		}
		
		private void attach_xAR_contact_electronic_addresses(xAR_contact_electronic_address entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = this;
		}
		
		private void detach_xAR_contact_electronic_addresses(xAR_contact_electronic_address entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = null;
		}
		
		private void attach_xAR_contact_geographic_addresses(xAR_contact_geographic_address entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = this;
		}
		
		private void detach_xAR_contact_geographic_addresses(xAR_contact_geographic_address entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = null;
		}
		
		private void attach_xAR_contact_idents(xAR_contact_ident entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = this;
		}
		
		private void detach_xAR_contact_idents(xAR_contact_ident entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = null;
		}
		
		private void attach_xAR_original_contact_electronic_addresses(xAR_original_contact_electronic_address entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = this;
		}
		
		private void detach_xAR_original_contact_electronic_addresses(xAR_original_contact_electronic_address entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = null;
		}
		
		private void attach_xAR_original_contact_geographic_addresses(xAR_original_contact_geographic_address entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = this;
		}
		
		private void detach_xAR_original_contact_geographic_addresses(xAR_original_contact_geographic_address entity)
		{
			this.SendPropertyChanging();
			entity.xAR_contact = null;
		}

        #region XAR to Business Class static conversion functions
        
        /// <summary>
        /// Convert business class to data access. We need to state ContactCreator
        /// </summary>
        /// <param name="lh"></param>
        /// <param name="rh"></param>
        /// <param name="contactCreator"></param>
        public static void ToDAL(AddressRegistryBLClasses.Contact lh, xAR_contact rh, AddressRegistryBLClasses.enumContactCreator contactCreator)
        {
            // lh is the business Contact that is read, and rh is the row object that is written.
            // Both are required, and the type of the exception does not distinguish which one was
            // null.
            if (lh == null || rh == null)
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");

            // contact_id is copied as given from lh.ContactId.
            rh.contact_id = lh.ContactId;
            // The owner comes from the contactCreator argument, not from lh, so the caller decides
            // which creator is recorded. ToBL later reads it back into ContactCreator.
            rh.contact_owner = (int)contactCreator;
            rh.contact_guid = lh.ContactGuid;
            rh.her_id = lh.HerId;
            rh.valid_from = lh.ValidFrom;
            rh.valid_to = lh.ValidTo;
            rh.certificate_encrypt = lh.CertificateEncrypt;
            rh.certificate_sign = lh.CertificateSign;

            // Only the parent's id is stored here; the parent contact itself is not converted or
            // attached.
            rh.parent_organization_contact_id = lh.ParentOrg == null ? (int?)null : lh.ParentOrg.ContactId;

            // The business subtype decides which one-to-one row is created. lh must be an instance
            // of the matching Organization, Person or Service class, or the cast in that branch
            // throws InvalidCastException. A new subtype row is built on each call, and the
            // property setter detaches any row attached earlier.
            switch(lh.GetContactType())
            {
                case AddressRegistryBLClasses.enumContactType.Organization:
                    rh.contact_type = (int)AddressRegistryBLClasses.enumContactType.Organization;
                    rh.xAR_organization = new xAR_organization();
                    xAR_organization.ToDAL((AddressRegistryBLClasses.Organization)lh, rh.xAR_organization);
                    break;
                case AddressRegistryBLClasses.enumContactType.Person:
                    rh.contact_type = (int)AddressRegistryBLClasses.enumContactType.Person;
                    rh.xAR_person = new xAR_person();
                    xAR_person.ToDAL((AddressRegistryBLClasses.Person)lh, rh.xAR_person);
                    break;
                case AddressRegistryBLClasses.enumContactType.Service:
                    rh.contact_type = (int)AddressRegistryBLClasses.enumContactType.Service;
                    rh.xAR_service = new xAR_service();
                    xAR_service.ToDAL((AddressRegistryBLClasses.Service)lh, rh.xAR_service);
                    break;
            }

            // Electronic addresses
            rh.xAR_contact_electronic_addresses.Clear();
            // The Clear call just above runs the detach callback for each existing row. Every
            // address from lh is then converted into a fresh row, and no existing row is matched
            // or reused, so the whole set is replaced.
            foreach (AddressRegistryBLClasses.ElectronicAddress ea in lh.ElectronicAddresses)
            {
                var xea = new xAR_contact_electronic_address();
                xAR_contact_electronic_address.ToDAL(ea, xea);
                // Add runs attach_xAR_contact_electronic_addresses, which points the new row back
                // at rh.
                rh.xAR_contact_electronic_addresses.Add(xea);
            }

            // Geographic addresses
            rh.xAR_contact_geographic_addresses.Clear();
            // Same clear-and-rebuild for geographic addresses. The loop variable ea here holds a
            // GeographicAddress.
            foreach (AddressRegistryBLClasses.GeographicAddress ea in lh.GeographicAddresses)
            {
                var xga = new xAR_contact_geographic_address();
                xAR_contact_geographic_address.ToDAL(ea, xga);
                rh.xAR_contact_geographic_addresses.Add(xga);
            }

            // Idents
            rh.xAR_contact_idents.Clear();
            // Same clear-and-rebuild for identifiers, one new row per IdentClass in lh.Idents.
            foreach (AddressRegistryBLClasses.IdentClass ident in lh.Idents)
            {
                var xi = new xAR_contact_ident();
                xAR_contact_ident.ToDAL(ident, xi);
                rh.xAR_contact_idents.Add(xi);
            }

            // Field groups
            rh.xAR_contact_detail_field_groups.Clear();
            // Each field group is converted first, and then its fields are converted into new rows
            // and added to that group's row.
            foreach (AddressRegistryBLClasses.FieldGroup fg in lh.FieldGroups)
            {
                var xfg = new xAR_contact_detail_field_group();
                xAR_contact_detail_field_group.ToDAL(fg, xfg);

                foreach (AddressRegistryBLClasses.Field f in fg.Fields)
                {
                    var xf = new xAR_contact_detail_field();
                    xAR_contact_detail_field.ToDAL(f, xf);

                    // Field names must be unique within one group. The check runs against the
                    // fields already added to xfg, so a second field with the same name throws,
                    // naming the field and the group's Type. The same name in two different groups
                    // is allowed. The exception leaves rh partly rebuilt, with the earlier
                    // collections already replaced.
                    if (xfg.ContainsField(xf.field_name))
                        throw new Exception(string.Format("Unable to add two fields with the same name ({0}) to the same field-collection ({1})", xf.field_name, fg.Type));

                    xfg.xAR_contact_detail_fields.Add(xf);
                }

                // The group is added to rh only after all of its fields have passed the name
                // check.
                rh.xAR_contact_detail_field_groups.Add(xfg);
            }

            // Certificates
            rh.xAR_contact_certificates.Clear();
            // Certificate rows are rebuilt last. They are kept apart from the certificate_encrypt
            // and certificate_sign columns set earlier.
            foreach (AddressRegistryBLClasses.Certificate certificate in lh.Certificates)
            {
                var xc = new xAR_contact_certificate();
                xAR_contact_certificate.ToDAL(certificate, xc);
                rh.xAR_contact_certificates.Add(xc);
            }
      

        }

        /// <summary>
        /// Convert data access to business class.
        /// </summary>
        /// <param name="lh"></param>
        /// <param name="rh"></param>
        public static void ToBL(xAR_contact lh, AddressRegistryBLClasses.Contact rh)
        {
            // lh is the row object that is read, and rh is the business Contact that is written.
            // rh must already be the subtype that matches contact_type, because the switch below
            // casts it.
            if (lh == null || rh == null)
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");

            // The cast does no range check, so an owner number not defined in enumContactCreator
            // still becomes an enum value holding that number.
            rh.ContactCreator = (AddressRegistryBLClasses.enumContactCreator)lh.contact_owner;
            rh.ContactGuid = lh.contact_guid;
            rh.ContactId = lh.contact_id;
            rh.HerId = lh.her_id;
            rh.ValidFrom = lh.valid_from;
            rh.ValidTo = lh.valid_to;
            rh.CertificateEncrypt = lh.certificate_encrypt;
            rh.CertificateSign = lh.certificate_sign;

            // A parent is converted only when the parent contact has an organization row;
            // otherwise ParentOrg is null. The recursive ToBL call converts the contact reached
            // through that organization row, which repeats the same test one level up. For
            // example, with a chain C to B to A where each has an organization row, C gets
            // ParentOrg B, B gets ParentOrg A, and A gets null.
            if (lh.xAR_contact1 != null && lh.xAR_contact1.xAR_organization != null)
            {
                // The fresh Organization receives the parent's full conversion, including its
                // addresses, idents, field groups and certificates, not only its id.
                rh.ParentOrg = new AddressRegistryBLClasses.Organization();
                ToBL(lh.xAR_contact1.xAR_organization.xAR_contact, rh.ParentOrg);
            }
            else
            {
                rh.ParentOrg = null;
            }

            // Casts rh to the subtype named by contact_type. An rh of another class throws
            // InvalidCastException, and any other contact_type value throws with that value in the
            // message. In both cases the scalar fields and ParentOrg have already been written.
            switch ((AddressRegistryBLClasses.enumContactType)lh.contact_type)
            {
                case AddressRegistryBLClasses.enumContactType.Organization:
                    xAR_organization.ToBL(lh.xAR_organization, (AddressRegistryBLClasses.Organization)rh);
                    break;
                case AddressRegistryBLClasses.enumContactType.Person:
                    xAR_person.ToBL(lh.xAR_person, (AddressRegistryBLClasses.Person)rh);
                    break;
                case AddressRegistryBLClasses.enumContactType.Service:
                    xAR_service.ToBL(lh.xAR_service, (AddressRegistryBLClasses.Service)rh);
                    break;
                default:
                    throw new Exception(string.Format("Invalid contact type {0}. Unable to convert contact", lh.contact_type));
            };

            // Electronic addresses
            rh.ElectronicAddresses.Clear();
            // Each business collection is cleared and then refilled from the rows, so rh ends up
            // holding exactly what the row object holds.
            foreach (xAR_contact_electronic_address xea in lh.xAR_contact_electronic_addresses)
            {
                var ea = new AddressRegistryBLClasses.ElectronicAddress();
                xAR_contact_electronic_address.ToBL(xea, ea);
                rh.ElectronicAddresses.Add(ea);
            }

            // Geographic addresses
            rh.GeographicAddresses.Clear();
            // Same clear-and-refill for geographic addresses.
            foreach (xAR_contact_geographic_address xga in lh.xAR_contact_geographic_addresses)
            {
                var ga = new AddressRegistryBLClasses.GeographicAddress();
                xAR_contact_geographic_address.ToBL(xga, ga);
                rh.GeographicAddresses.Add(ga);
            }

            // Idents
            rh.Idents.Clear();
            // Same clear-and-refill for identifiers.
            foreach (xAR_contact_ident xi in lh.xAR_contact_idents)
            {
                var ident = new AddressRegistryBLClasses.IdentClass();
                xAR_contact_ident.ToBL(xi, ident);
                rh.Idents.Add(ident);
            }

            // Field groups
            rh.FieldGroups.Clear();
            // Each group row becomes a new FieldGroup, and its field rows are converted and added
            // to it before the group is added to rh.
            foreach (xAR_contact_detail_field_group xfg in lh.xAR_contact_detail_field_groups)
            {
                var fg = new AddressRegistryBLClasses.FieldGroup();
                xAR_contact_detail_field_group.ToBL(xfg, fg);

                foreach (xAR_contact_detail_field xf in xfg.xAR_contact_detail_fields)
                {
                    var f = new AddressRegistryBLClasses.Field();
                    xAR_contact_detail_field.ToBL(xf, f);
                    fg.Fields.Add(f);
                }

                rh.FieldGroups.Add(fg);
            }

            // Certificates
            rh.Certificates.Clear();
            // Certificates are refilled last, one new Certificate per row in
            // xAR_contact_certificates.
            foreach (xAR_contact_certificate xc in lh.xAR_contact_certificates)
            {
                var certificate = new AddressRegistryBLClasses.Certificate();
                xAR_contact_certificate.ToBL(xc, certificate);
                rh.Certificates.Add(certificate);
            }

        }
        #endregion
	}
}
#pragma warning restore 1591
