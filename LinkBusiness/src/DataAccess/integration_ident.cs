/*
 * Maps one row of the integration_ident table for LINQ to SQL, pairing a type identifier with an
 * ident value under one integration. Setters raise changing and changed notifications only on a
 * real change. The integration property keeps the foreign key, the parent reference and the
 * parent's integration_idents list consistent. populateFromUL and populateToUL copy just the two
 * text fields between this row and a ULident, leaving keys and parent alone.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Collections.Generic;
using System.Data.SqlClient;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.integration_ident")]
	public class integration_ident : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<integration_ident, ULident>
	{
		
		/// <summary>
		/// Changing notifications never name a property, so one empty-named instance is reused for
		/// all of them.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _integration_ident_id;
		
		private int _integration_id;

		private string _type_id;
		
		private string _ident;
		
		private EntityRef<integration> _integration;

		public integration_ident()
		{
			_integration = default(EntityRef<integration>);
		}
		
		/// <summary>
		/// Identity key filled in by the database; AutoSync.OnInsert reads the generated value back
		/// after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_ident_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int integration_ident_id
		{
			get
			{
				return this._integration_ident_id;
			}
			set
			{
				if ((this._integration_ident_id != value))
				{
					this.SendPropertyChanging();
					this._integration_ident_id = value;
					this.SendPropertyChanged("integration_ident_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_id", DbType="Int NOT NULL")]
		public int integration_id
		{
			get
			{
				return this._integration_id;
			}
			set
			{
				if ((this._integration_id != value))
				{
					// After the parent reference has been loaded or assigned, setting the key
					// directly throws; change the parent through the integration property instead.
					if (this._integration.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._integration_id = value;
					this.SendPropertyChanged("integration_id");
				}
			}
		}

		/// <summary>
		/// This column and ident are NOT NULL in the database, so both must hold a string before
		/// the row is saved.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_integration_ident", Storage="_integration", ThisKey="integration_id", OtherKey="integration_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public integration integration
		{
			get
			{
				return this._integration.Entity;
			}
			set
			{
				integration previousValue = this._integration.Entity;
				// An equal value is still processed while the reference has never been loaded or
				// assigned, which marks even a first null as an explicit assignment.
				if (((previousValue != value) 
							|| (this._integration.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before leaving the old parent's list means
						// anything triggered by that removal already finds this row unlinked.
						this._integration.Entity = null;
						previousValue.integration_idents.Remove(this);
					}
					this._integration.Entity = value;
					if ((value != null))
					{
						value.integration_idents.Add(this);
						// Copies the parent's key, for example 12 from a parent whose
						// integration_id is 12; a null parent sets it to 0.
						this._integration_id = value.integration_id;
					}
					else
					{
						this._integration_id = default(int);
					}
					this.SendPropertyChanged("integration");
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



        // Populate from UL
        public void populateFromUL(ULident ms)
        {
            // Overwrites only type_id and ident; a null ms throws before either property changes.
            type_id = ms.TypeId;
            ident = ms.Ident;
        }
        // Populate to UL
        public void populateToUL(ULident ms)
        {
            // Writes into the caller's ULident rather than returning a new one, so any other
            // fields of ms keep their values.
            ms.TypeId = type_id;
            ms.Ident = ident;
        }
	}
}
