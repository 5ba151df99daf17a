/*
 * Maps one row of dbo.xAB_contact_ident, an identifier with a type and value that belongs to one
 * contact, for LINQ to SQL. The row's link to its contact lives in two places, the contact_id
 * column and the xAB_contact reference. The reference setter keeps both in step and keeps the
 * contact's xAB_contact_idents collection in step as well. Once the reference is loaded or
 * assigned, contact_id can no longer be set directly. ToDAL and ToBL copy only the type and value
 * to and from the business-layer Ident.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA
{
	using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.ComponentModel;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAB_contact_ident")]
	public class xAB_contact_ident : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _contact_ident_id;
		private int _contact_id;
		private string _ident_type;
		private string _ident;
		private EntityRef<xAB_contact> _xAB_contact;

		public xAB_contact_ident()
		{
			// Starts with no contact loaded or assigned, so contact_id may still be set directly
			// until the reference is used.
			this._xAB_contact = default(EntityRef<xAB_contact>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_ident_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int contact_ident_id
		{
			get
			{
				return this._contact_ident_id;
			}
			set
			{
				if ((this._contact_ident_id != value))
				{
					this.SendPropertyChanging();
					this._contact_ident_id = value;
					this.SendPropertyChanged("contact_ident_id");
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
					// After the reference is loaded or assigned, changing the raw key would split
					// it from the referenced contact, so the change has to go through the
					// xAB_contact property.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ident_type", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string ident_type
		{
			get
			{
				return this._ident_type;
			}
			set
			{
				if ((this._ident_type != value))
				{
					this.SendPropertyChanging();
					this._ident_type = value;
					this.SendPropertyChanged("ident_type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ident", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string ident
		{
			get
			{
				return this._ident;
			}
			set
			{
				if ((this._ident != value))
				{
					this.SendPropertyChanging();
					this._ident = value;
					this.SendPropertyChanged("ident");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting this reference to null marks the row for deletion when
		/// changes are submitted rather than leaving it without a contact.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAB_contact_xAB_contact_ident", Storage="_xAB_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAB_contact xAB_contact
		{
			get
			{
				return this._xAB_contact.Entity;
			}
			set
			{
				xAB_contact previousValue = this._xAB_contact.Entity;
				// Also proceeds when the same value is given but the reference has not been loaded
				// or assigned yet, so the first assignment always records the reference.
				if (((previousValue != value) 
							|| (this._xAB_contact.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so a call back into this setter
						// during Remove finds no previous contact with a null value and does
						// nothing further.
						this._xAB_contact.Entity = null;
						previousValue.xAB_contact_idents.Remove(this);
					}
					this._xAB_contact.Entity = value;
					if ((value != null))
					{
						value.xAB_contact_idents.Add(this);
						// Writes the backing field directly because the contact_id setter would
						// throw now that the reference is assigned. Example: moving from contact 5
						// to contact 9 removes this row from 5's collection, adds it to 9's, and
						// sets the key to 9.
						this._contact_id = value.contact_id;
					}
					else
					{
						// With no contact, the key falls back to 0.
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
        public static void ToDAL(Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Ident lh, xAB_contact_ident rh)
        {
			// Copies only Type and Value; the key and contact link stay as they are on rh. Null
			// for either object throws.
			if (null == lh || rh == null)
			{
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			rh.ident_type = lh.Type;
			rh.ident = lh.Value;

        }

		// Transform from DataAccessLayer class to BusinessLogicLayer class.
        public static void ToBL(xAB_contact_ident lh, Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Ident rh)
        {
			if (null == lh || rh == null)
			{
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			
			rh.Type = lh.ident_type;
			rh.Value = lh.ident;

        }
	}
}
