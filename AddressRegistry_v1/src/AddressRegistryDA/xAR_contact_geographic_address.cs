/*
 * Maps one row of dbo.xAR_contact_geographic_address for LINQ to SQL and translates it to and from
 * the business-layer GeographicAddress. Street name, street number, zip code, postal area and PO
 * box are nullable text columns, and only the address type is required. Property setters report
 * real changes through the two notification events that a DataContext uses for change tracking.
 * The xAR_contact association ties the row to its owning contact, keeps the contact_id key in line
 * with it, and updates the contact's xAR_contact_geographic_addresses collection on both sides of
 * a move.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_contact_geographic_address")]
	public class xAR_contact_geographic_address : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared across all instances. The empty name means PropertyChanging listeners learn that
		/// the row is about to change, but not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _contact_geographic_address_id;
		
		private int _contact_id;

		private string _address_type;

		private string _streetname;

		private string _streetnumber;

		private string _zip_code;

		private string _postal_area;

		private string _po_box_number;

		private EntityRef<xAR_contact> _xAR_contact;
		
		#region Konstruktorer
		public xAR_contact_geographic_address()
		{
			this._xAR_contact = default(EntityRef<xAR_contact>);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Generated by the database as an identity and synced back after insert. It stays 0 on an
		/// unsaved row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_geographic_address_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int contact_geographic_address_id
		{
			get
			{
				return this._contact_geographic_address_id;
			}
			set
			{
				if ((this._contact_geographic_address_id != value))
				{
					this.SendPropertyChanging();
					this._contact_geographic_address_id = value;
					this.SendPropertyChanged("contact_geographic_address_id");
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
					// After the parent reference is loaded or assigned, changing the raw key would
					// contradict it. The key can then only move by assigning xAR_contact.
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
		/// Required column of at most 20 characters. It receives the GeographicAddressCodeTypeCode
		/// text from ToDAL and is parsed back into that enum by ToBL.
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
		
		/// <summary>
		/// This field and the address parts below accept null. ToDAL copies a null business value
		/// into the column unchanged.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact_geographic_address", Storage="_xAR_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAR_contact xAR_contact
		{
			get
			{
				return this._xAR_contact.Entity;
			}
			set
			{
				xAR_contact previousValue = this._xAR_contact.Entity;
				// The second condition lets the first assignment through even when the new value
				// equals what the reference currently returns.
				if (((previousValue != value) 
							|| (this._xAR_contact.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing the row from the old contact's
						// collection means a callback into this setter finds an assigned null and
						// stops at the guard.
						this._xAR_contact.Entity = null;
						previousValue.xAR_contact_geographic_addresses.Remove(this);
					}
					this._xAR_contact.Entity = value;
					if ((value != null))
					{
						value.xAR_contact_geographic_addresses.Add(this);
						// The key is copied into the field directly, bypassing the contact_id
						// setter, which would throw now that a reference is assigned. Example:
						// assigning a contact with contact_id 12 sets this row's contact_id to 12.
						this._contact_id = value.contact_id;
					}
					else
					{
						// Because DeleteOnNull is set, detaching the row from its contact resets
						// the key to 0 and schedules the row for deletion on the next
						// SubmitChanges.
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
		public static void ToDAL(GeographicAddress lh, xAR_contact_geographic_address rh)
		{
			if (lh == null || rh == null)
			{
				throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			else
			{
				// The type is written first as the enum's text form, then the five address parts
				// are copied one by one. The id and the parent link are not touched, so the caller
				// attaches the row to a contact.
				rh.address_type = lh.AddressType.ToString();
				rh.streetname = lh.Streetname;
				rh.streetnumber = lh.Streetnumber;
				rh.zip_code = lh.ZipCode;
				rh.postal_area = lh.PostalArea;
				rh.po_box_number = lh.POBoxNumber;
			}
		}

		/// <summary>
		/// Transformation function from data object to business logic.
		/// </summary>
		/// <exception cref="Exception"></exception>
		/// <param name="lh"></param>
		/// <param name="rh"></param>
		public static void ToBL(xAR_contact_geographic_address lh, GeographicAddress rh)
		{
			if (lh == null || rh == null)
			{
				throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			else
			{
				// Enum.Parse runs before any other assignment, so a stored type it cannot parse
				// throws and leaves the business object unchanged.
				rh.AddressType = (GeographicAddressCodeTypeCode)Enum.Parse(typeof(GeographicAddressCodeTypeCode), lh.address_type);
				rh.Streetname = lh.streetname;
				rh.Streetnumber = lh.streetnumber;
				rh.ZipCode = lh.zip_code;
				rh.PostalArea = lh.postal_area;
				rh.POBoxNumber = lh.po_box_number;
			}
		}
	}
}// end of root namespace
