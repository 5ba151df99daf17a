/*
 * Maps one row of dbo.message_info_partner_ident through LINQ to SQL and converts it to and from a
 * ULident. Each column setter acts only when the value differs: it raises PropertyChanging, writes
 * the field, then raises PropertyChanged with the column name. The message_info_partner
 * association keeps the parent's message_info_partner_idents collection and the
 * message_info_partner_id key in step.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_partner_ident")]
	public class message_info_partner_ident : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_info_partner_ident, ULident>
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so listeners learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_partner_ident_id;
		
		private int _message_info_partner_id;
		
		private string _type_id;
		
		private string _ident;
		
		private EntityRef<message_info_partner> _message_info_partner;

		public message_info_partner_ident()
		{
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false,
			// which is what lets message_info_partner_id be set before any parent is attached.
			this._message_info_partner = default(EntityRef<message_info_partner>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_partner_ident_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_partner_ident_id
		{
			get
			{
				return this._message_info_partner_ident_id;
			}
			set
			{
				if ((this._message_info_partner_ident_id != value))
				{
					this.SendPropertyChanging();
					this._message_info_partner_ident_id = value;
					this.SendPropertyChanged("message_info_partner_ident_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_partner_id", DbType="Int NOT NULL")]
		public int message_info_partner_id
		{
			get
			{
				return this._message_info_partner_id;
			}
			set
			{
				if ((this._message_info_partner_id != value))
				{
					// Once the parent has been loaded or assigned, the key must follow it, so
					// changing the key here throws; change the parent through message_info_partner
					// instead.
					if (this._message_info_partner.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._message_info_partner_id = value;
					this.SendPropertyChanged("message_info_partner_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type_id", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ident", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		/// DeleteOnNull means assigning null marks this row for deletion when changes are
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_partner_message_info_partner_ident", Storage="_message_info_partner", ThisKey="message_info_partner_id", OtherKey="message_info_partner_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info_partner message_info_partner
		{
            get 
			{ 
			    return this._message_info_partner.Entity;
			}
			set
			{
				message_info_partner previousValue = this._message_info_partner.Entity;
				// Also taken when nothing was loaded or assigned yet, so a first assignment goes
				// through even if it equals the current null entity.
				if (((previousValue != value) 
							|| (this._message_info_partner.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so anything on the parent's
						// collection that sets this property back to null finds no change to make
						// and skips the body.
						this._message_info_partner.Entity = null;
						previousValue.message_info_partner_idents.Remove(this);
					}
					this._message_info_partner.Entity = value;
					if ((value != null))
					{
						value.message_info_partner_idents.Add(this);
						// The key goes straight into the field, skipping the key setter's throw
						// and its events: a parent with id 7 leaves 7 here, and null leaves 0.
						this._message_info_partner_id = value.message_info_partner_id;
					}
					else
					{
						this._message_info_partner_id = default(int);
					}
					this.SendPropertyChanged("message_info_partner");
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

        /// <summary>
        /// Only type_id and ident are copied, through the setters so change events fire; a null ms
        /// throws NullReferenceException.
        /// </summary>
        public void populateFromUL(ULident ms)
        {
            this.type_id = ms.TypeId;
            this.ident = ms.Ident;
        }

        /// <summary>
        /// Writes the same two values into the caller's ms and, unlike the receipt mapping, leaves
        /// the parent row out.
        /// </summary>
        public void populateToUL(ULident ms) 
        {
            ms.TypeId = this.type_id;
            ms.Ident = this.ident;
        }
	}	
}
#pragma warning restore 1591
