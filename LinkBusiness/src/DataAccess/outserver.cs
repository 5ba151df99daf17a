/*
 * Maps one row of dbo.outserver for LINQ to SQL: a named entry tied to an adapter, with a default
 * flag. It also converts the row to and from a ULoutserver. Setters skip equal values and
 * otherwise wrap the write in PropertyChanging and PropertyChanged so the DataContext can track
 * it. The adapter association owns adapter_id: assigning adapter copies its key and keeps
 * adapter.outservers in step. Conversion carries the nested adapter in both directions, building a
 * new adapter entity or updating the attached one from the ULoutserver's Adapter.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using Galbemex.Samhandling.Link.LinkBusiness.Classes;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.outserver")]
	public partial class outserver : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<outserver, ULoutserver>
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _outserver_id;
		
		private string _name;
		
		private int _adapter_id;
		
		private bool _is_default_outserver;
		
		/// <summary>
		/// Reference to the adapter, filled either by loading or through the adapter property. Once
		/// it holds a value, adapter_id can no longer be set directly.
		/// </summary>
		private EntityRef<adapter> _adapter;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onoutserver_idChanging(int value);
    partial void Onoutserver_idChanged();
    partial void OnnameChanging(string value);
    partial void OnnameChanged();
    partial void Onadapter_idChanging(int value);
    partial void Onadapter_idChanged();
    partial void Onis_default_outserverChanging(bool value);
    partial void Onis_default_outserverChanged();
    #endregion
		
		public outserver()
		{
			this._adapter = default(EntityRef<adapter>);
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity key, and AutoSync.OnInsert copies it back into the
		/// field after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_outserver_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int outserver_id
		{
			get
			{
				return this._outserver_id;
			}
			set
			{
				if ((this._outserver_id != value))
				{
					this.Onoutserver_idChanging(value);
					this.SendPropertyChanging();
					this._outserver_id = value;
					this.SendPropertyChanged("outserver_id");
					this.Onoutserver_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adapter_id", DbType="Int NOT NULL")]
		public int adapter_id
		{
			get
			{
				return this._adapter_id;
			}
			set
			{
				if ((this._adapter_id != value))
				{
					// This guard stops the key from disagreeing with a loaded or assigned adapter.
					// To switch adapters, assign the adapter property; its setter rewrites
					// _adapter_id.
					if (this._adapter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onadapter_idChanging(value);
					this.SendPropertyChanging();
					this._adapter_id = value;
					this.SendPropertyChanged("adapter_id");
					this.Onadapter_idChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is a non-null bit, so a new outserver is saved with false unless this is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_default_outserver", DbType="Bit NOT NULL")]
		public bool is_default_outserver
		{
			get
			{
				return this._is_default_outserver;
			}
			set
			{
				if ((this._is_default_outserver != value))
				{
					this.Onis_default_outserverChanging(value);
					this.SendPropertyChanging();
					this._is_default_outserver = value;
					this.SendPropertyChanged("is_default_outserver");
					this.Onis_default_outserverChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike the org link in org_ident, no DeleteOnNull is set here. Assigning null only
		/// resets adapter_id to 0 and does not mark this row for deletion.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_outserver", Storage="_adapter", ThisKey="adapter_id", OtherKey="adapter_id", IsForeignKey=true)]
		public adapter adapter
		{
			get
			{
				return this._adapter.Entity;
			}
			set
			{
				adapter previousValue = this._adapter.Entity;
				// The second test lets the first assignment go through even when the value equals
				// the current null entity.
				if (((previousValue != value) 
							|| (this._adapter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old adapter's outservers list
						// changes, so this property already reads null during that removal.
						this._adapter.Entity = null;
						previousValue.outservers.Remove(this);
					}
					this._adapter.Entity = value;
					if ((value != null))
					{
						value.outservers.Add(this);
						// The field is written directly so the foreign-key guard is skipped. For
						// example, an adapter with adapter_id 3 leaves this outserver's adapter_id
						// at 3.
						this._adapter_id = value.adapter_id;
					}
					else
					{
						this._adapter_id = default(int);
					}
					this.SendPropertyChanged("adapter");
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

		public void populateFromUL(ULoutserver ms)
		{
			// This also overwrites the identity key, so the entity takes whatever OutserverId the
			// ULoutserver carries.
			outserver_id = ms.OutserverId;
			name = ms.Name;
			is_default_outserver = ms.IsDefaultOutserver;
			// With no adapter attached, a new one is built from ms.Adapter and assigned through
			// the property; that adds this outserver to its outservers and copies its adapter_id.
			// Otherwise the attached adapter is updated in place, and the link and this row's
			// adapter_id stay as they were.
			if (this.adapter == null)
				this.adapter = new adapter().fromUL<adapter, ULadapter>(ms.Adapter);
			else
				this.adapter.populateFromUL(ms.Adapter);
		}

		public void populateToUL(ULoutserver ms)
		{
			ms.OutserverId = outserver_id;
			ms.Name = name;
			ms.IsDefaultOutserver = is_default_outserver;
			// toUL is called on this.adapter, so this direction needs an adapter to be attached.
			ms.Adapter = this.adapter.toUL<adapter, ULadapter>();
		}
	}
}
