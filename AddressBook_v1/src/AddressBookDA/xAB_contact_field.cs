/*
 * Maps one contact field row for LINQ to SQL and keeps its link to the owning xAB_contact in step
 * from both ends: setting the parent reference moves the row between the parents' field sets and
 * copies the parent's contact_id into the foreign key. Changes are announced through the same
 * changing and changed events as the other entities. ToDAL and ToBL copy only name and value
 * between the row and a business Field; the key and the contact link are left to the parent.
 */
using System;
using System.Data;

namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA
{
	using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;

	/// <summary>
	/// Entity for dbo.xAB_contact_field. Each row is one named value, such as a first name or a
	/// cell phone number, that belongs to exactly one contact.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAB_contact_field")]
	public class xAB_contact_field : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _contact_field_id;

		private int _contact_id;

		private string _field_name;

		private string _field_value;

		private EntityRef<xAB_contact> _xAB_contact;

		public xAB_contact_field()
		{
			// Starts with no parent loaded or assigned, so contact_id may still be written
			// directly until xAB_contact is set.
			this._xAB_contact = default(EntityRef<xAB_contact>);
		}

		/// <summary>
		/// Identity key made by the database and read back after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_field_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int contact_field_id
		{
			get
			{
				return this._contact_field_id;
			}
			set
			{
				if ((this._contact_field_id != value))
				{
					this.SendPropertyChanging();
					this._contact_field_id = value;
					this.SendPropertyChanged("contact_field_id");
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
					// Once a parent has been loaded or assigned, the foreign key can only change
					// through xAB_contact; a direct write throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._xAB_contact.HasLoadedOrAssignedValue)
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
		/// Required in the database (NOT NULL), while field_value below may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_field_name", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string field_name
		{
			get
			{
				return this._field_name;
			}
			set
			{
				if ((this._field_name != value))
				{
					this.SendPropertyChanging();
					this._field_name = value;
					this.SendPropertyChanged("field_name");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_field_value", DbType="VarChar(MAX)")]
		public string field_value
		{
			get
			{
				return this._field_value;
			}
			set
			{
				if ((this._field_value != value))
				{
					this.SendPropertyChanging();
					this._field_value = value;
					this.SendPropertyChanged("field_value");
				}
			}
		}

		/// <summary>
		/// With DeleteOnNull, setting xAB_contact to null deletes this row on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAB_contact_xAB_contact_field", Storage="_xAB_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAB_contact xAB_contact
		{
			get
			{
				return this._xAB_contact.Entity;
			}
			set
			{
				xAB_contact previousValue = this._xAB_contact.Entity;
				// The second test lets the first assignment through even when both old and new
				// values are null, so a row that never had a parent still becomes marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._xAB_contact.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove: Remove fires the old parent's detach callback,
						// which sets this property to null again, and with Entity already null
						// that nested call does nothing instead of recursing.
						this._xAB_contact.Entity = null;
						previousValue.xAB_contact_fields.Remove(this);
					}
					this._xAB_contact.Entity = value;
					if ((value != null))
					{
						// Add fires the new parent's attach callback, which assigns this same
						// parent back; that nested call is a no-op because Entity already equals
						// value.
						value.xAB_contact_fields.Add(this);
						// The parent's contact_id at assignment time is copied into the foreign
						// key.
						this._contact_id = value.contact_id;
					}
					else
					{
						// With no parent the foreign key falls to 0.
						this._contact_id = default(int);
					}
					this.SendPropertyChanged("xAB_contact");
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

		// Transform from BusinessLogicLayer class to DataAccessLayer class.
        public static void ToDAL(Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Field lh, xAB_contact_field rh)
        {
			if (null == lh || rh == null)
			{
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			// contact_field_id and contact_id are left alone; they come from the database and the
			// parent association.
			rh.field_name = lh.FieldName;
			rh.field_value = lh.Value;
        }

		// Transform from DataAccessLayer class to BusinessLogicLayer class.
        public static void ToBL(xAB_contact_field lh, Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Field rh)
        {
			if (null == lh || rh == null)
			{
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			rh.FieldName = lh.field_name;
			rh.Value = lh.field_value;
        }
	}
}
