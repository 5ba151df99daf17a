/*
 * Maps three tables to LINQ to SQL entity classes: an organisation row, its key/value data rows,
 * and role rows that tie a user to an optional organisation. Each column setter raises
 * PropertyChanging before and PropertyChanged after a real change, which the data context uses to
 * track edits. The two sides of each association are kept in step. The org's EntitySet callbacks
 * set the child's reference. The child's reference setter adds or removes itself from the parent's
 * set and copies the parent key into its own foreign-key field.
 */
namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xUD_org")]
	public partial class xUD_org : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed for every PropertyChanging
		/// event, so listeners learn that the object is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _org_id;
		
		private string _org_name;
		
		private string _org_guid;
		
		private EntitySet<xUD_org_data> _xUD_org_datas;
		
		private EntitySet<xUD_role> _xUD_roles;
		
		#region Extensibility Method Definitions
		partial void Onorg_idChanging(int value);
		partial void Onorg_idChanged();
		partial void Onorg_nameChanging(string value);
		partial void Onorg_nameChanged();
		partial void Onorg_guidChanging(string value);
		partial void Onorg_guidChanged();
		#endregion
		
		public xUD_org()
		{
			// The attach and detach callbacks run whenever an item enters or leaves the set, so
			// adding a data row or role here also points that row back at this org.
			this._xUD_org_datas = new EntitySet<xUD_org_data>(new Action<xUD_org_data>(this.attach_xUD_org_datas), new Action<xUD_org_data>(this.detach_xUD_org_datas));
			this._xUD_roles = new EntitySet<xUD_role>(new Action<xUD_role>(this.attach_xUD_roles), new Action<xUD_role>(this.detach_xUD_roles));
		}
		
		/// <summary>
		/// Identity column filled by the database; AutoSync.OnInsert reads the generated value back
		/// into this property after the insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int org_id
		{
			get
			{
				return this._org_id;
			}
			set
			{
				// Assigning the current value does nothing: no partial hooks run and no events
				// fire, so the row is not marked as changed.
				if ((this._org_id != value))
				{
					// The Changing hook and event fire while the old value is still stored, and
					// the Changed ones fire only after the new value is in place.
					this.Onorg_idChanging(value);
					this.SendPropertyChanging();
					this._org_id = value;
					this.SendPropertyChanged("org_id");
					this.Onorg_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_name", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string org_name
		{
			get
			{
				return this._org_name;
			}
			set
			{
				if ((this._org_name != value))
				{
					this.Onorg_nameChanging(value);
					this.SendPropertyChanging();
					this._org_name = value;
					this.SendPropertyChanged("org_name");
					this.Onorg_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_guid", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string org_guid
		{
			get
			{
				return this._org_guid;
			}
			set
			{
				if ((this._org_guid != value))
				{
					this.Onorg_guidChanging(value);
					this.SendPropertyChanging();
					this._org_guid = value;
					this.SendPropertyChanged("org_guid");
					this.Onorg_guidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xUD_org_xUD_org_data", Storage="_xUD_org_datas", ThisKey="org_id", OtherKey="org_id")]
		public EntitySet<xUD_org_data> xUD_org_datas
		{
			get
			{
				return this._xUD_org_datas;
			}
			set
			{
				// Assign replaces the set's contents with the given items through the detach and
				// attach callbacks, rather than swapping the collection object.
				this._xUD_org_datas.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xUD_org_xUD_role", Storage="_xUD_roles", ThisKey="org_id", OtherKey="org_id")]
		public EntitySet<xUD_role> xUD_roles
		{
			get
			{
				return this._xUD_roles;
			}
			set
			{
				this._xUD_roles.Assign(value);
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
		
		/// <summary>
		/// Unlike the changing notification, this builds new event args on each call so listeners
		/// receive the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises PropertyChanging on the org so the change to its child set is tracked, then sets
		/// the child's reference, which keeps the child's org_id equal to this org's key.
		/// </summary>
		private void attach_xUD_org_datas(xUD_org_data entity)
		{
			this.SendPropertyChanging();
			entity.xUD_org = this;
		}
		
		/// <summary>
		/// Setting the child's reference to null makes the child's setter reset its org_id to 0;
		/// for data rows that association is also marked DeleteOnNull.
		/// </summary>
		private void detach_xUD_org_datas(xUD_org_data entity)
		{
			this.SendPropertyChanging();
			entity.xUD_org = null;
		}
		
		private void attach_xUD_roles(xUD_role entity)
		{
			this.SendPropertyChanging();
			entity.xUD_org = this;
		}
		
		private void detach_xUD_roles(xUD_role entity)
		{
			this.SendPropertyChanging();
			entity.xUD_org = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xUD_org_data")]
	public partial class xUD_org_data : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _org_data_id;
		
		private string _data_type;
		
		private string _data_value;
		
		/// <summary>
		/// Foreign key to the owning org, kept equal to the org's key by the xUD_org setter.
		/// </summary>
		private int _org_id;
		
		private EntityRef<xUD_org> _xUD_org;
		
		#region Extensibility Method Definitions
		partial void Onorg_data_idChanging(int value);
		partial void Onorg_data_idChanged();
		partial void Ondata_typeChanging(string value);
		partial void Ondata_typeChanged();
		partial void Ondata_valueChanging(string value);
		partial void Ondata_valueChanged();
		partial void Onorg_idChanging(int value);
		partial void Onorg_idChanged();
		#endregion
		
		public xUD_org_data()
		{
			// Starts with no loaded or assigned org, so org_id can be set directly until the
			// reference is first touched.
			this._xUD_org = default(EntityRef<xUD_org>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_data_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int org_data_id
		{
			get
			{
				return this._org_data_id;
			}
			set
			{
				if ((this._org_data_id != value))
				{
					this.Onorg_data_idChanging(value);
					this.SendPropertyChanging();
					this._org_data_id = value;
					this.SendPropertyChanged("org_data_id");
					this.Onorg_data_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_data_type", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string data_type
		{
			get
			{
				return this._data_type;
			}
			set
			{
				if ((this._data_type != value))
				{
					this.Ondata_typeChanging(value);
					this.SendPropertyChanging();
					this._data_type = value;
					this.SendPropertyChanged("data_type");
					this.Ondata_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_data_value", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string data_value
		{
			get
			{
				return this._data_value;
			}
			set
			{
				if ((this._data_value != value))
				{
					this.Ondata_valueChanging(value);
					this.SendPropertyChanging();
					this._data_value = value;
					this.SendPropertyChanged("data_value");
					this.Ondata_valueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_id", DbType="Int NOT NULL")]
		public int org_id
		{
			get
			{
				return this._org_id;
			}
			set
			{
				if ((this._org_id != value))
				{
					// Once the org reference has been loaded or assigned, the key must change
					// through xUD_org instead; writing org_id directly throws
					// ForeignKeyReferenceAlreadyHasValueException so the key and the reference
					// cannot disagree.
					if (this._xUD_org.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onorg_idChanging(value);
					this.SendPropertyChanging();
					this._org_id = value;
					this.SendPropertyChanged("org_id");
					this.Onorg_idChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting this reference to null marks the data row for deletion
		/// when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xUD_org_xUD_org_data", Storage="_xUD_org", ThisKey="org_id", OtherKey="org_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xUD_org xUD_org
		{
			get
			{
				return this._xUD_org.Entity;
			}
			set
			{
				xUD_org previousValue = this._xUD_org.Entity;
				// The second test lets the first assignment through even when the value equals the
				// current entity, for example null onto a never-loaded reference, so the reference
				// still becomes assigned.
				if (((previousValue != value) 
							|| (this._xUD_org.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that the detach callback's
						// nested assignment of null sees null onto an assigned reference and
						// returns at once instead of recursing.
						this._xUD_org.Entity = null;
						previousValue.xUD_org_datas.Remove(this);
					}
					// The new entity is stored before Add, so the attach callback's nested
					// assignment finds the same org already set and does nothing.
					this._xUD_org.Entity = value;
					if ((value != null))
					{
						value.xUD_org_datas.Add(this);
						// For example, moving a row from org 3 to org 7 removes it from org 3's
						// set, adds it to org 7's set and sets _org_id to 7. The field is written
						// directly to skip the guard in the org_id setter.
						this._org_id = value.org_id;
					}
					else
					{
						// With no org, the key falls back to 0.
						this._org_id = default(int);
					}
					this.SendPropertyChanged("xUD_org");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xUD_role")]
	public partial class xUD_role : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _role_id;
		
		private int _user_id;
		
		private byte _role_type_id;
		
		/// <summary>
		/// Nullable, unlike the data row's key, so a role may belong to no org.
		/// </summary>
		private System.Nullable<int> _org_id;
		
		private EntityRef<xUD_org> _xUD_org;
		
		private EntityRef<xUD_user> _xUD_user;
		
		#region Extensibility Method Definitions
		partial void Onrole_idChanging(int value);
		partial void Onrole_idChanged();
		partial void Onuser_idChanging(int value);
		partial void Onuser_idChanged();
		partial void Onrole_type_idChanging(byte value);
		partial void Onrole_type_idChanged();
		partial void Onorg_idChanging(System.Nullable<int> value);
		partial void Onorg_idChanged();
		#endregion
		
		public xUD_role()
		{
			this._xUD_org = default(EntityRef<xUD_org>);
			this._xUD_user = default(EntityRef<xUD_user>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_role_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int role_id
		{
			get
			{
				return this._role_id;
			}
			set
			{
				if ((this._role_id != value))
				{
					this.Onrole_idChanging(value);
					this.SendPropertyChanging();
					this._role_id = value;
					this.SendPropertyChanged("role_id");
					this.Onrole_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_user_id", DbType="Int NOT NULL")]
		public int user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				if ((this._user_id != value))
				{
					// Same guard as org_id: once the user reference is loaded or assigned, change
					// the user through xUD_user.
					if (this._xUD_user.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onuser_idChanging(value);
					this.SendPropertyChanging();
					this._user_id = value;
					this.SendPropertyChanged("user_id");
					this.Onuser_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_role_type_id", DbType="TinyInt NOT NULL")]
		public byte role_type_id
		{
			get
			{
				return this._role_type_id;
			}
			set
			{
				if ((this._role_type_id != value))
				{
					this.Onrole_type_idChanging(value);
					this.SendPropertyChanging();
					this._role_type_id = value;
					this.SendPropertyChanged("role_type_id");
					this.Onrole_type_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_id", DbType="Int")]
		public System.Nullable<int> org_id
		{
			get
			{
				return this._org_id;
			}
			set
			{
				// The comparison is on Nullable<int>, so null to null is no change while null to 0
				// is a change.
				if ((this._org_id != value))
				{
					if (this._xUD_org.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onorg_idChanging(value);
					this.SendPropertyChanging();
					this._org_id = value;
					this.SendPropertyChanged("org_id");
					this.Onorg_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike the user reference, this association has no DeleteOnNull, so clearing a role's
		/// org leaves the role in place with org_id null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xUD_org_xUD_role", Storage="_xUD_org", ThisKey="org_id", OtherKey="org_id", IsForeignKey=true, DeleteRule="CASCADE")]
		public xUD_org xUD_org
		{
			get
			{
				return this._xUD_org.Entity;
			}
			set
			{
				xUD_org previousValue = this._xUD_org.Entity;
				if (((previousValue != value) 
							|| (this._xUD_org.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._xUD_org.Entity = null;
						previousValue.xUD_roles.Remove(this);
					}
					this._xUD_org.Entity = value;
					if ((value != null))
					{
						value.xUD_roles.Add(this);
						this._org_id = value.org_id;
					}
					else
					{
						// Clearing the org sets org_id to null rather than 0.
						this._org_id = default(Nullable<int>);
					}
					this.SendPropertyChanged("xUD_org");
				}
			}
		}
		
		/// <summary>
		/// Follows the same ordering as the xUD_org setter, against the user's xUD_roles set;
		/// DeleteOnNull means a role cut from its user is deleted on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xUD_user_xUD_role", Storage="_xUD_user", ThisKey="user_id", OtherKey="user_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xUD_user xUD_user
		{
			get
			{
				return this._xUD_user.Entity;
			}
			set
			{
				xUD_user previousValue = this._xUD_user.Entity;
				if (((previousValue != value) 
							|| (this._xUD_user.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._xUD_user.Entity = null;
						previousValue.xUD_roles.Remove(this);
					}
					this._xUD_user.Entity = value;
					if ((value != null))
					{
						value.xUD_roles.Add(this);
						this._user_id = value.user_id;
					}
					else
					{
						// With no user, the key falls back to 0.
						this._user_id = default(int);
					}
					this.SendPropertyChanged("xUD_user");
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
}
#pragma warning restore 1591
