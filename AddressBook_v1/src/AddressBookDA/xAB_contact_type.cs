/*
 * Maps one row of dbo.xAB_contact_type, an integer type code attached to one contact, for LINQ to
 * SQL. Change notifications are raised around each column write. The contact_id column and the
 * xAB_contact reference are kept consistent in the same way as for identifiers, with this row
 * listed in the contact's xAB_contact_types collection. This class has no business-layer
 * conversion.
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAB_contact_type")]
	public class xAB_contact_type : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _contact_type_id;
		private int _contact_type;
		private int _contact_id;
		private EntityRef<xAB_contact> _xAB_contact;

		public xAB_contact_type()
		{
			this._xAB_contact = default(EntityRef<xAB_contact>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_type_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int contact_type_id
		{
			get
			{
				return this._contact_type_id;
			}
			set
			{
				if ((this._contact_type_id != value))
				{
					this.SendPropertyChanging();
					this._contact_type_id = value;
					this.SendPropertyChanged("contact_type_id");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._contact_type = value;
					this.SendPropertyChanged("contact_type");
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
					// Once the contact reference is loaded or assigned, the key can change only
					// through xAB_contact, which keeps both in agreement.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAB_contact_xAB_contact_type", Storage="_xAB_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAB_contact xAB_contact
		{
			get
			{
				return this._xAB_contact.Entity;
			}
			set
			{
				xAB_contact previousValue = this._xAB_contact.Entity;
				// Leaves the old contact's xAB_contact_types and joins the new one's, then copies
				// the new contact's key. Example: reassigning from contact 3 to contact 7 removes
				// this row from 3's collection, adds it to 7's, and sets the key to 7. The backing
				// field is written directly because the contact_id setter would throw here.
				if (((previousValue != value) 
							|| (this._xAB_contact.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._xAB_contact.Entity = null;
						previousValue.xAB_contact_types.Remove(this);
					}
					this._xAB_contact.Entity = value;
					if ((value != null))
					{
						value.xAB_contact_types.Add(this);
						this._contact_id = value.contact_id;
					}
					else
					{
						// Clearing the contact resets the key to 0.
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
	}
}
