/*
 * Maps one row of dbo.xAR_contact_ident, which pairs an identifier with a type, for LINQ to SQL,
 * and copies it to and from the business-layer IdentClass. The row hangs off one xAR_contact, and
 * the xAR_contact property keeps the key, the reference and the contact's xAR_contact_idents
 * collection consistent. Column setters raise change notifications only when the value actually
 * differs.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_contact_ident")]
	public class xAR_contact_ident : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging event, with an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _xAR_contact_ident_id;
		
		private int _contact_id;
		
		private string _type_id;
		
		private string _ident;
		
		private EntityRef<xAR_contact> _xAR_contact;
		
		#region Konstruktorer
		public xAR_contact_ident()
		{
			this._xAR_contact = default(EntityRef<xAR_contact>);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Identity key assigned by the database and read back after insert through
		/// AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xAR_contact_ident_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int xAR_contact_ident_id
		{
			get
			{
				return this._xAR_contact_ident_id;
			}
			set
			{
				if ((this._xAR_contact_ident_id != value))
				{
					this.SendPropertyChanging();
					this._xAR_contact_ident_id = value;
					this.SendPropertyChanged("xAR_contact_ident_id");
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
					// Once the parent reference is set, the key follows it, so changes here are
					// refused with LINQ to SQL's exception.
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
		/// Unlike the address tables, the type is kept as plain text, and ToBL does no parsing.
		/// Both this column and ident are NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type_id", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string type_id
		{
			get
			{
				return this._type_id;
			}
			set
			{
				if ((this._type_id != value))
				{
					this.SendPropertyChanging();
					this._type_id = value;
					this.SendPropertyChanged("type_id");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAR_contact_xAR_contact_ident", Storage="_xAR_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAR_contact xAR_contact
		{
			get
			{
				return this._xAR_contact.Entity;
			}
			set
			{
				xAR_contact previousValue = this._xAR_contact.Entity;
				// Passes on a real change or when the reference has never been loaded or assigned.
				if (((previousValue != value) 
							|| (this._xAR_contact.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulled before the old contact's collection is updated, so a re-entrant
						// call into this setter stops at the guard.
						this._xAR_contact.Entity = null;
						previousValue.xAR_contact_idents.Remove(this);
					}
					this._xAR_contact.Entity = value;
					if ((value != null))
					{
						value.xAR_contact_idents.Add(this);
						// Written to the field because the contact_id setter would throw once a
						// reference exists. The key now equals the new contact's contact_id.
						this._contact_id = value.contact_id;
					}
					else
					{
						// DeleteOnNull is set, so removing the contact zeroes the key and makes
						// SubmitChanges delete the row.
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
		public static void ToDAL(IdentClass lh, xAR_contact_ident rh)
		{
			if (lh == null || rh == null)
			{
				throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			else
			{
				// Copies only the type and the identifier. The row's id and owning contact must be
				// set by the caller.
				rh.type_id = lh.TypeId;
				rh.ident = lh.Ident;
			}
		}

		/// <summary>
		/// Transformation function from data object to business logic.
		/// </summary>
		/// <exception cref="Exception"></exception>
		/// <param name="lh"></param>
		/// <param name="rh"></param>
		public static void ToBL(xAR_contact_ident lh, IdentClass rh)
		{
			if (lh == null || rh == null)
			{
				throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			else
			{
				rh.TypeId = lh.type_id;
				rh.Ident = lh.ident;
			}
		}
	}
}
