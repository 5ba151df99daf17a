/*
 * Maps one row of dbo.adapter_pop3 for LINQ to SQL: server, port, username and password for one
 * adapter row, linked by adapter_id. Every column setter returns at once when the value is
 * unchanged, and otherwise runs hook, PropertyChanging, write, PropertyChanged, hook in that
 * order. The adapter property and adapter_id stay consistent. Assigning adapter moves this row
 * between adapters' adapter_pop3s sets and copies the key. adapter_id itself refuses direct change
 * once adapter has been loaded or assigned.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.adapter_pop3")]
	public partial class adapter_pop3 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging raise in this class; the empty name carries no
		/// property, so one instance does for all.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _adapter_pop3_id;
		
		private int _adapter_id;
		
		private string _server;
		
		private int _port;
		
		private string _username;
		
		private string _password;
		
		/// <summary>
		/// Holds the related adapter. Reading adapter goes through this EntityRef, which may load
		/// the row through the DataContext when deferred loading is in use.
		/// </summary>
		private EntityRef<adapter> _adapter;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onadapter_pop3_idChanging(int value);
    partial void Onadapter_pop3_idChanged();
    partial void Onadapter_idChanging(int value);
    partial void Onadapter_idChanged();
    partial void OnserverChanging(string value);
    partial void OnserverChanged();
    partial void OnportChanging(int value);
    partial void OnportChanged();
    partial void OnusernameChanging(string value);
    partial void OnusernameChanged();
    partial void OnpasswordChanging(string value);
    partial void OnpasswordChanged();
    #endregion
		
		public adapter_pop3()
		{
			this._adapter = default(EntityRef<adapter>);
			OnCreated();
		}
		
		/// <summary>
		/// Database-generated identity: 0 on a new object, filled in after the insert through
		/// AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adapter_pop3_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int adapter_pop3_id
		{
			get
			{
				return this._adapter_pop3_id;
			}
			set
			{
				if ((this._adapter_pop3_id != value))
				{
					this.Onadapter_pop3_idChanging(value);
					// Raised before the write so that a listener such as the DataContext's change
					// tracker sees the old value.
					this.SendPropertyChanging();
					this._adapter_pop3_id = value;
					this.SendPropertyChanged("adapter_pop3_id");
					this.Onadapter_pop3_idChanged();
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
					// The key is locked to the reference: after adapter has been loaded or set,
					// changing adapter_id to a new number throws
					// ForeignKeyReferenceAlreadyHasValueException, while assigning the same number
					// is ignored by the test above.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_server", DbType="NVarChar(255)")]
		public string server
		{
			get
			{
				return this._server;
			}
			set
			{
				if ((this._server != value))
				{
					this.OnserverChanging(value);
					this.SendPropertyChanging();
					this._server = value;
					this.SendPropertyChanged("server");
					this.OnserverChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_port", DbType="Int NOT NULL")]
		public int port
		{
			get
			{
				return this._port;
			}
			set
			{
				if ((this._port != value))
				{
					this.OnportChanging(value);
					this.SendPropertyChanging();
					this._port = value;
					this.SendPropertyChanged("port");
					this.OnportChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(255) with no NOT NULL, so null is a valid value here, and the string comparison
		/// above treats null to null as no change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_username", DbType="NVarChar(255)")]
		public string username
		{
			get
			{
				return this._username;
			}
			set
			{
				if ((this._username != value))
				{
					this.OnusernameChanging(value);
					this.SendPropertyChanging();
					this._username = value;
					this.SendPropertyChanged("username");
					this.OnusernameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="NVarChar(255)")]
		public string password
		{
			get
			{
				return this._password;
			}
			set
			{
				if ((this._password != value))
				{
					this.OnpasswordChanging(value);
					this.SendPropertyChanging();
					this._password = value;
					this.SendPropertyChanged("password");
					this.OnpasswordChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that clearing adapter schedules this row for deletion on the next
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_adapter_pop3", Storage="_adapter", ThisKey="adapter_id", OtherKey="adapter_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public adapter adapter
		{
			get
			{
				return this._adapter.Entity;
			}
			set
			{
				adapter previousValue = this._adapter.Entity;
				if (((previousValue != value) 
							|| (this._adapter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old adapter's set, so a
						// reentrant set of adapter during that Remove finds no previous value and
						// stops at the guard.
						this._adapter.Entity = null;
						previousValue.adapter_pop3s.Remove(this);
					}
					this._adapter.Entity = value;
					if ((value != null))
					{
						value.adapter_pop3s.Add(this);
						// The key follows the new adapter's current adapter_id, written straight
						// to the field so no adapter_id events fire.
						this._adapter_id = value.adapter_id;
					}
					else
					{
						// A null adapter leaves key 0, the int default.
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
	}
}
