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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.adapter_external_client")]
	public partial class adapter_external_client : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _adapter_external_client_id;
		
		private int _adapter_id;
		
		private string _username;
		
		private string _password;
		
		private EntityRef<adapter> _adapter;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onadapter_external_client_idChanging(int value);
    partial void Onadapter_external_client_idChanged();
    partial void Onadapter_idChanging(int value);
    partial void Onadapter_idChanged();
    partial void OnusernameChanging(string value);
    partial void OnusernameChanged();
    partial void OnpasswordChanging(string value);
    partial void OnpasswordChanged();
    #endregion
		
		public adapter_external_client()
		{
			this._adapter = default(EntityRef<adapter>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adapter_external_client_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int adapter_external_client_id
		{
			get
			{
				return this._adapter_external_client_id;
			}
			set
			{
				if ((this._adapter_external_client_id != value))
				{
					this.Onadapter_external_client_idChanging(value);
					this.SendPropertyChanging();
					this._adapter_external_client_id = value;
					this.SendPropertyChanged("adapter_external_client_id");
					this.Onadapter_external_client_idChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_adapter_external_client", Storage="_adapter", ThisKey="adapter_id", OtherKey="adapter_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						this._adapter.Entity = null;
						previousValue.adapter_external_clients.Remove(this);
					}
					this._adapter.Entity = value;
					if ((value != null))
					{
						value.adapter_external_clients.Add(this);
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
	}
}
