/*
 * Defines LINQ to SQL entity classes for four tables: a version table, contact certificates,
 * contact detail fields and the field groups that own those fields. Every mapped property setter
 * raises PropertyChanging before it writes the field and PropertyChanged after, so a change
 * tracker listening on an entity sees both the old and the new state. Foreign-key properties and
 * their object references are kept in step in both directions. A field group's EntitySet callbacks
 * and each field's group setter update one another, and the field's group id is copied from the
 * group it is attached to. The static ToDAL and ToBL pairs copy the business-level values between
 * these entities and the AddressRegistryBLClasses types, leaving keys and links for the caller to
 * set.
 */
namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryDA {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps a table with one string column that is also its primary key. The class has no partial
	/// hooks, so a change produces only the two notification events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_version")]
	public class xAR_version : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// A single instance carrying no property name, shared by every changing notification of
		/// this class so that a set does not allocate a new args object.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _version;

		public xAR_version() {
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_version", DbType="VarChar(255) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string version {
			get {
				return this._version;
			}
			set {
				// Assigning the value already held is a no-op, so no events fire and a listener
				// does not see the entity as modified.
				if ((this._version != value)) {
					this.SendPropertyChanging();
					this._version = value;
					this.SendPropertyChanged("version");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared nameless args only when a handler is attached.
		/// The null check avoids a NullReferenceException when nobody is listening.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this allocates new args each call so that the property name
		/// reaches the listener.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_contact_certificate")]
	public partial class xAR_contact_certificate : INotifyPropertyChanging, INotifyPropertyChanged {

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _certificate_id;
		private int _contact_id;
		private string _certificate_pem;
		private string _serial;
		private string _dn;
		/// <summary>
		/// Holds the owning contact. Left at its default it has neither a loaded nor an assigned
		/// value, which is what lets contact_id be set directly on a new certificate.
		/// </summary>
		private EntityRef<xAR_contact> _xAR_contact;

		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks called from the setters. Where no other part of the class implements one,
		/// the compiler removes the call entirely, argument evaluation included.
		/// </summary>
		partial void OnCreated();
		partial void Oncertificate_idChanging(int value);
		partial void Oncertificate_idChanged();
		partial void Oncontact_idChanging(int value);
		partial void Oncontact_idChanged();
		partial void Oncertificate_pemChanging(string value);
		partial void Oncertificate_pemChanged();
		partial void OnserialChanging(string value);
		partial void OnserialChanged();
		partial void OndnChanging(string value);
		partial void OndnChanged();
		#endregion

		public xAR_contact_certificate() {
			this._xAR_contact = default(EntityRef<xAR_contact>);
			OnCreated();
		}

		/// <summary>
		/// The database assigns this identity on insert, and AutoSync.OnInsert reads the new value
		/// back into the field after the insert. A value set here beforehand is not what ends up in
		/// the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int certificate_id {
			get {
				return this._certificate_id;
			}
			set {
				if ((this._certificate_id != value)) {
					this.Oncertificate_idChanging(value);
					this.SendPropertyChanging();
					this._certificate_id = value;
					this.SendPropertyChanged("certificate_id");
					this.Oncertificate_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_id", DbType="Int NOT NULL")]
		public int contact_id {
			get {
				return this._contact_id;
			}
			set {
				if ((this._contact_id != value)) {
					// Once the contact reference has been loaded or assigned, the raw key may no
					// longer be changed and this throws. Move a certificate to another contact
					// through the xAR_contact property instead, which updates the key itself.
					if (this._xAR_contact.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Oncontact_idChanging(value);
					this.SendPropertyChanging();
					this._contact_id = value;
					this.SendPropertyChanged("contact_id");
					this.Oncontact_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate_pem", DbType="VarChar(MAX)")]
		public string certificate_pem {
			get {
				return this._certificate_pem;
			}
			set {
				if ((this._certificate_pem != value)) {
					this.Oncertificate_pemChanging(value);
					this.SendPropertyChanging();
					this._certificate_pem = value;
					this.SendPropertyChanged("certificate_pem");
					this.Oncertificate_pemChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serial", DbType="VarChar(45)")]
		public string serial {
			get {
				return this._serial;
			}
			set {
				if ((this._serial != value)) {
					this.OnserialChanging(value);
					this.SendPropertyChanging();
					this._serial = value;
					this.SendPropertyChanged("serial");
					this.OnserialChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dn", DbType="VarChar(MAX)")]
		public string dn {
			get {
				return this._dn;
			}
			set {
				if ((this._dn != value)) {
					this.OndnChanging(value);
					this.SendPropertyChanging();
					this._dn = value;
					this.SendPropertyChanged("dn");
					this.OndnChanged();
				}
			}
		}

		/// <summary>
		/// Links contact_id to the contact's key. DeleteOnNull means that setting this reference to
		/// null makes the certificate row a deletion when changes are submitted, rather than an
		/// orphan with contact_id 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact_certificate", Storage="_xAR_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAR_contact xAR_contact {
			get {
				return this._xAR_contact.Entity;
			}
			set {
				xAR_contact previousValue = this._xAR_contact.Entity;
				// Also proceeds when the reference was never loaded or assigned, so the first
				// assignment always marks it as assigned and writes contact_id even if the value
				// compares equal.
				if (((previousValue != value) 
							|| (this._xAR_contact.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// The reference is cleared before the certificate is removed from the old
					// contact's collection. If that removal leads back into this setter with null,
					// previousValue is already null and the call does nothing instead of
					// recursing.
					if ((previousValue != null)) {
						this._xAR_contact.Entity = null;
						previousValue.xAR_contact_certificates.Remove(this);
					}
					this._xAR_contact.Entity = value;
					if ((value != null)) {
						value.xAR_contact_certificates.Add(this);
						// Writes the backing field directly because the contact_id setter would
						// throw now that the reference has an assigned value. The contact's
						// current key is copied, for example 17 when value.contact_id is 17.
						this._contact_id = value.contact_id;
					}
					else {
						// With no contact the key falls back to 0.
						this._contact_id = default(int);
					}
					this.SendPropertyChanged("xAR_contact");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Copies the PEM text, serial and DN from the business certificate onto the entity. The
		/// ids and the contact link are left untouched, so the caller attaches the entity to a
		/// contact separately. Each assignment goes through its setter, so an unchanged value, such
		/// as a serial equal to the one stored, raises no events.
		/// </summary>
		public static void ToDAL(Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses.Certificate lh, xAR_contact_certificate rh)
		{
			// Both arguments must be non-null. A plain Exception is thrown rather than an
			// ArgumentNullException, so callers cannot tell the two failure cases apart by
			// exception type.
			if (lh == null || rh == null)
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");

			rh.certificate_pem = lh.CertificatePEM;
			rh.serial = lh.Serial;
			rh.dn = lh.DN;
		}

		/// <summary>
		/// The reverse of ToDAL: it copies only the three text values, so the business object
		/// receives no certificate_id or contact_id.
		/// </summary>
		public static void ToBL(xAR_contact_certificate lh, Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses.Certificate rh)
		{
			if (lh == null || rh == null)
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");

			rh.CertificatePEM = lh.certificate_pem;
			rh.Serial = lh.serial;
			rh.DN = lh.dn;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_contact_detail_field")]
	public partial class xAR_contact_detail_field : INotifyPropertyChanging, INotifyPropertyChanged {

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _contact_detail_field_id;
		private int _contact_detail_field_group_id;
		private string _field_name;
		private string _field_value;
		/// <summary>
		/// A separate column from field_value. Neither ToDAL nor ToBL reads or writes it, nor
		/// description, so those values persist only through direct assignment.
		/// </summary>
		private string _original_field_value;
		private string _description;
		private EntityRef<xAR_contact_detail_field_group> _xAR_contact_detail_field_group;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Oncontact_detail_field_idChanging(int value);
		partial void Oncontact_detail_field_idChanged();
		partial void Oncontact_detail_field_group_idChanging(int value);
		partial void Oncontact_detail_field_group_idChanged();
		partial void Onfield_nameChanging(string value);
		partial void Onfield_nameChanged();
		partial void Onfield_valueChanging(string value);
		partial void Onfield_valueChanged();
		partial void Onoriginal_field_valueChanging(string value);
		partial void Onoriginal_field_valueChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		#endregion

		public xAR_contact_detail_field() {
			this._xAR_contact_detail_field_group = default(EntityRef<xAR_contact_detail_field_group>);
			OnCreated();
		}

		/// <summary>
		/// Database-generated identity, read back after insert in the same way as certificate_id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_detail_field_id", AutoSync= AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int contact_detail_field_id {
			get {
				return this._contact_detail_field_id;
			}
			set {
				if ((this._contact_detail_field_id != value)) {
					this.Oncontact_detail_field_idChanging(value);
					this.SendPropertyChanging();
					this._contact_detail_field_id = value;
					this.SendPropertyChanged("contact_detail_field_id");
					this.Oncontact_detail_field_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_detail_field_group_id", DbType="Int NOT NULL")]
		public int contact_detail_field_group_id {
			get {
				return this._contact_detail_field_group_id;
			}
			set {
				if ((this._contact_detail_field_group_id != value)) {
					// Same rule as contact_id on certificates: once the group reference is loaded
					// or assigned, the key can only change through xAR_contact_detail_field_group.
					if (this._xAR_contact_detail_field_group.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Oncontact_detail_field_group_idChanging(value);
					this.SendPropertyChanging();
					this._contact_detail_field_group_id = value;
					this.SendPropertyChanged("contact_detail_field_group_id");
					this.Oncontact_detail_field_group_idChanged();
				}
			}
		}

		/// <summary>
		/// Mapped as NOT NULL with CanBeNull false, so a field left with a null name fails when it
		/// is submitted. ContainsField on the group compares against this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_field_name", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string field_name {
			get {
				return this._field_name;
			}
			set {
				if ((this._field_name != value)) {
					this.Onfield_nameChanging(value);
					this.SendPropertyChanging();
					this._field_name = value;
					this.SendPropertyChanged("field_name");
					this.Onfield_nameChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_field_value", DbType="VarChar(MAX)")]
		public string field_value {
			get {
				return this._field_value;
			}
			set {
				if ((this._field_value != value)) {
					this.Onfield_valueChanging(value);
					this.SendPropertyChanging();
					this._field_value = value;
					this.SendPropertyChanged("field_value");
					this.Onfield_valueChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_field_value", DbType="VarChar(MAX)")]
		public string original_field_value
		{
			get
			{
				return this._original_field_value;
			}
			set
			{
				if ((this._original_field_value != value))
				{
					this.Onoriginal_field_valueChanging(value);
					this.SendPropertyChanging();
					this._original_field_value = value;
					this.SendPropertyChanged("original_field_value");
					this.Onoriginal_field_valueChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(MAX)")]
		public string description {
			get {
				return this._description;
			}
			set {
				if ((this._description != value)) {
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
				}
			}
		}

		/// <summary>
		/// Ties the field to its group by contact_detail_field_group_id. With DeleteOnNull, setting
		/// this to null, which the group's detach callback does, turns the field into a deletion on
		/// submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_detail_field_group_xAR_contact_detail_field", Storage="_xAR_contact_detail_field_group", ThisKey="contact_detail_field_group_id", OtherKey="contact_detail_field_group_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAR_contact_detail_field_group xAR_contact_detail_field_group {
			get {
				return this._xAR_contact_detail_field_group.Entity;
			}
			set {
				xAR_contact_detail_field_group previousValue = this._xAR_contact_detail_field_group.Entity;
				// Runs on a real change or on the first assignment, exactly as in the
				// certificate's contact setter.
				if (((previousValue != value) 
							|| (this._xAR_contact_detail_field_group.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// Clearing first means that when the old group's detach callback sets this
					// property back to null, the reentrant call finds previousValue null and
					// returns without further work.
					if ((previousValue != null)) {
						this._xAR_contact_detail_field_group.Entity = null;
						previousValue.xAR_contact_detail_fields.Remove(this);
					}
					this._xAR_contact_detail_field_group.Entity = value;
					if ((value != null)) {
						value.xAR_contact_detail_fields.Add(this);
						// Copies the group's key into the backing field, bypassing the guarded
						// setter. For a group not yet inserted this is still 0 until the identity
						// is synced back.
						this._contact_detail_field_group_id = value.contact_detail_field_group_id;
					}
					else {
						this._contact_detail_field_group_id = default(int);
					}
					this.SendPropertyChanged("xAR_contact_detail_field_group");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Copies only the name and value. The original value, description, id and group link stay
		/// as they were on the entity.
		/// </summary>
		public static void ToDAL(Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses.Field lh, xAR_contact_detail_field rh)
		{
			if (lh == null || rh == null)
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");

			rh.field_name = lh.FieldName;
			rh.field_value = lh.Value;
		}

		/// <summary>
		/// Fills the business field with the name and value. The business side gets no ids or
		/// description from here.
		/// </summary>
		public static void ToBL(xAR_contact_detail_field lh, Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses.Field rh)
		{
			if (lh == null || rh == null)
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");

			rh.FieldName = lh.field_name;
			rh.Value = lh.field_value;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_contact_detail_field_group")]
	public partial class xAR_contact_detail_field_group : INotifyPropertyChanging, INotifyPropertyChanged {

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _contact_detail_field_group_id;
		private int _contact_id;
		/// <summary>
		/// Stored as a plain int. ToBL casts it to enumFieldGroupType, and the cast does not check
		/// that the number matches a named member.
		/// </summary>
		private int _group_type;
		private string _description;
		/// <summary>
		/// The group's fields, kept in step with each field's back-reference by the callbacks
		/// passed in the constructor.
		/// </summary>
		private EntitySet<xAR_contact_detail_field> _xAR_contact_detail_fields;
		private EntityRef<xAR_contact> _xAR_contact;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Oncontact_detail_field_group_idChanging(int value);
		partial void Oncontact_detail_field_group_idChanged();
		partial void Oncontact_idChanging(int value);
		partial void Oncontact_idChanged();
		partial void Ongroup_typeChanging(int value);
		partial void Ongroup_typeChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		#endregion

		public xAR_contact_detail_field_group() {
			// The attach and detach callbacks run whenever a field is added to or removed from
			// this set, so collection edits and each field's group reference stay consistent.
			this._xAR_contact_detail_fields = new EntitySet<xAR_contact_detail_field>(new Action<xAR_contact_detail_field>(this.attach_xAR_contact_detail_fields), new Action<xAR_contact_detail_field>(this.detach_xAR_contact_detail_fields));
			this._xAR_contact = default(EntityRef<xAR_contact>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_detail_field_group_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int contact_detail_field_group_id {
			get {
				return this._contact_detail_field_group_id;
			}
			set {
				if ((this._contact_detail_field_group_id != value)) {
					this.Oncontact_detail_field_group_idChanging(value);
					this.SendPropertyChanging();
					this._contact_detail_field_group_id = value;
					this.SendPropertyChanged("contact_detail_field_group_id");
					this.Oncontact_detail_field_group_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_id", DbType="Int NOT NULL")]
		public int contact_id {
			get {
				return this._contact_id;
			}
			set {
				if ((this._contact_id != value)) {
					if (this._xAR_contact.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Oncontact_idChanging(value);
					this.SendPropertyChanging();
					this._contact_id = value;
					this.SendPropertyChanged("contact_id");
					this.Oncontact_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_group_type", DbType="Int NOT NULL")]
		public int group_type {
			get {
				return this._group_type;
			}
			set {
				if ((this._group_type != value)) {
					this.Ongroup_typeChanging(value);
					this.SendPropertyChanging();
					this._group_type = value;
					this.SendPropertyChanged("group_type");
					this.Ongroup_typeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(MAX)")]
		public string description {
			get {
				return this._description;
			}
			set {
				if ((this._description != value)) {
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
				}
			}
		}

	/// <summary>
	/// The one-to-many side of the link from groups to fields. It carries no foreign key itself;
	/// the key lives on each field.
	/// </summary>
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_detail_field_group_xAR_contact_detail_field", Storage="_xAR_contact_detail_fields", ThisKey="contact_detail_field_group_id", OtherKey="contact_detail_field_group_id")]
		public EntitySet<xAR_contact_detail_field> xAR_contact_detail_fields {
			get {
				return this._xAR_contact_detail_fields;
			}
			set {
				// Replaces the contents of the existing set instead of swapping in another object,
				// so the attach and detach callbacks stay wired to whatever is assigned.
				this._xAR_contact_detail_fields.Assign(value);
			}
		}

		/// <summary>
		/// Links the group to its contact by contact_id. Setting it to null marks the group for
		/// deletion on submit because of DeleteOnNull.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact_detail_field_group", Storage="_xAR_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAR_contact xAR_contact {
			get {
				return this._xAR_contact.Entity;
			}
			set {
				xAR_contact previousValue = this._xAR_contact.Entity;
				// Runs on a real change or when the reference was never loaded or assigned, so a
				// first assignment always sets contact_id.
				if (((previousValue != value) 
							|| (this._xAR_contact.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					// Clearing the reference before removal stops a reentrant null assignment from
					// repeating the removal.
					if ((previousValue != null)) {
						this._xAR_contact.Entity = null;
						previousValue.xAR_contact_detail_field_groups.Remove(this);
					}
					this._xAR_contact.Entity = value;
					if ((value != null)) {
						value.xAR_contact_detail_field_groups.Add(this);
						// Writes the key field directly, since the contact_id setter would throw
						// once the reference is assigned.
						this._contact_id = value.contact_id;
					}
					else {
						this._contact_id = default(int);
					}
					this.SendPropertyChanged("xAR_contact");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Called when a field joins this set. Setting the field's back-reference moves it out of
		/// any previous group's set and copies this group's id into the field's key.
		/// </summary>
		private void attach_xAR_contact_detail_fields(xAR_contact_detail_field entity) {
			this.SendPropertyChanging();
			entity.xAR_contact_detail_field_group = this;
		}

		/// <summary>
		/// Called when a field leaves this set. Nulling its group reference sets the field's group
		/// id to 0 and, through DeleteOnNull, schedules the field for deletion on submit.
		/// </summary>
		private void detach_xAR_contact_detail_fields(xAR_contact_detail_field entity) {
			this.SendPropertyChanging();
			entity.xAR_contact_detail_field_group = null;
		}

		/// <summary>
		/// Copies the description and the group type, stored as the enum's underlying number; a
		/// Type whose underlying value is 2 is stored as 2. Ids, the contact link and the fields
		/// are not copied.
		/// </summary>
		public static void ToDAL(Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses.FieldGroup lh, xAR_contact_detail_field_group rh)
		{
			if (lh == null || rh == null)
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");

			rh.description = lh.Description;
			rh.group_type = (int)lh.Type;
		}

		/// <summary>
		/// Fills the business group's description and Type. The fields in xAR_contact_detail_fields
		/// are not converted here, so any copying of fields happens elsewhere.
		/// </summary>
		public static void ToBL(xAR_contact_detail_field_group lh, Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses.FieldGroup rh)
		{
			if (lh == null || rh == null)
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");

			rh.Description = lh.description;
			rh.Type = (Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses.enumFieldGroupType)lh.group_type;
		}

		/// <summary>
		/// Returns true if group has field with given name.
		/// </summary>
		public bool ContainsField(string fieldName)
		{
			// Scans the fields in order, which may first load them if they have not been loaded
			// yet. It returns on the first match and gives false for a group with no fields.
			foreach (xAR_contact_detail_field field in xAR_contact_detail_fields)
			{
				// String equality here is ordinal and case-sensitive, so "Email" does not match
				// "email". A null fieldName matches only a field whose name is null.
				if (field.field_name == fieldName)
					return true;
			}

			return false;
		}
	}
}
