/*
 * Maps one row of dbo.xAR_contact_electronic_address for LINQ to SQL and converts it to and from
 * the business-layer ElectronicAddress. Each column setter raises PropertyChanging before and
 * PropertyChanged after a real change, so a tracking DataContext can tell which columns to update.
 * The row belongs to one xAR_contact, and the xAR_contact property keeps the contact_id key, the
 * stored reference and the parent's collection in step. ToDAL and ToBL copy only the address
 * fields, so the id and the parent link are handled separately.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses;


namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryDA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_contact_electronic_address")]
	public class xAR_contact_electronic_address : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by all rows and properties. Its empty property name tells
		/// PropertyChanging listeners only that some column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _contact_electronic_address_id;
		
		private int _contact_id;

		private string _address_type;

		private string _address;

		private string _description;

		private EntityRef<xAR_contact> _xAR_contact;
		
		#region Konstruktorer
		public xAR_contact_electronic_address()
		{
			this._xAR_contact = default(EntityRef<xAR_contact>);
		}
		#endregion

		#region properties
		/// <summary>
		/// The database fills this on insert, and AutoSync.OnInsert reads it back, so a new row
		/// shows 0 until SubmitChanges completes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_electronic_address_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int contact_electronic_address_id
		{
			get
			{
				return this._contact_electronic_address_id;
			}
			set
			{
				if ((this._contact_electronic_address_id != value))
				{
					this.SendPropertyChanging();
					this._contact_electronic_address_id = value;
					this.SendPropertyChanged("contact_electronic_address_id");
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
					// Once a parent object has been loaded or assigned, the key may only change
					// through xAR_contact. Writing the key here would let it disagree with the
					// referenced object, so LINQ to SQL's exception is thrown instead.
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
		/// Holds the ElectronicAddressCodeTypeCode text that ToDAL writes. ToBL parses it back, so
		/// text that does not parse as that enum makes reading the row fail.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact_electronic_address", Storage="_xAR_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAR_contact xAR_contact
		{
			get
			{
				return this._xAR_contact.Entity;
			}
			set
			{
				xAR_contact previousValue = this._xAR_contact.Entity;
				// The check also passes when nothing has been loaded or assigned yet, so a first
				// assignment is recorded even if it equals the current value.
				if (((previousValue != value) 
							|| (this._xAR_contact.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is changed.
						// If that removal calls back into this setter, the guard then sees an
						// assigned null and does nothing.
						this._xAR_contact.Entity = null;
						previousValue.xAR_contact_electronic_addresses.Remove(this);
					}
					this._xAR_contact.Entity = value;
					if ((value != null))
					{
						value.xAR_contact_electronic_addresses.Add(this);
						// The private field is written directly because the contact_id setter
						// would now throw. Example: moving the row from contact 5 to contact 9
						// removes it from 5's collection, adds it to 9's, and leaves contact_id at
						// 9.
						this._contact_id = value.contact_id;
					}
					else
					{
						// With DeleteOnNull set, clearing the parent zeroes the key and also makes
						// LINQ to SQL delete this row on the next SubmitChanges.
						this._contact_id = default(int);
					}
					this.SendPropertyChanged("xAR_contact");
				}
			}
		}
		#endregion

		#region INotifyPropertyChanging Members
		public event PropertyChangingEventHandler PropertyChanging;
		
		protected virtual void SendPropertyChanging() 
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion


		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanged(String propertyName) 
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		/// <summary>
		/// Transformation function from business logic to data object.
		/// </summary>
		/// <exception cref="Exception"></exception>
		/// <param name="lh"></param>
		/// <param name="rh"></param>
		public static void ToDAL(ElectronicAddress lh, xAR_contact_electronic_address rh)
		{
			if (lh == null || rh == null)
			{
				throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			else
			{
				// Stores the enum value as text. Each assignment goes through a setter, so only
				// fields whose values differ raise change events.
				rh.address_type = lh.AddressType.ToString();
				rh.address = lh.Address;
				rh.description = lh.Description;
			}
		}

		/// <summary>
		/// Transformation function from data object to business logic.
		/// </summary>
		/// <exception cref="Exception"></exception>
		/// <param name="lh"></param>
		/// <param name="rh"></param>
		public static void ToBL(xAR_contact_electronic_address lh, ElectronicAddress rh)
		{
			if (lh == null || rh == null)
			{
				throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			else
			{
				// This field is parsed first, so an unreadable address_type throws before any
				// business field is overwritten. Name matching is case-sensitive.
				rh.AddressType = (ElectronicAddressCodeTypeCode)Enum.Parse(typeof(ElectronicAddressCodeTypeCode), lh.address_type);
				rh.Address = lh.address;
				rh.Description = lh.description;
			}
		}
	}
}// end of root namespace
