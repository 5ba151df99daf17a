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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.adapter_hdd")]
	public partial class adapter_hdd : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _adapter_hdd_id;
		
		private int _adapter_id;
		
		private string _directory;
		
		private bool _is_override_message_type;
		
		private string _override_message_type;
		
		private bool _is_store_on_disk;
		
		private string _store_on_disk_directory;
		
		private EntityRef<adapter> _adapter;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onadapter_hdd_idChanging(int value);
    partial void Onadapter_hdd_idChanged();
    partial void Onadapter_idChanging(int value);
    partial void Onadapter_idChanged();
    partial void OndirectoryChanging(string value);
    partial void OndirectoryChanged();
    partial void Onis_override_message_typeChanging(bool value);
    partial void Onis_override_message_typeChanged();
    partial void Onoverride_message_typeChanging(string value);
    partial void Onoverride_message_typeChanged();
    partial void Onis_store_on_diskChanging(bool value);
    partial void Onis_store_on_diskChanged();
    partial void Onstore_on_disk_directoryChanging(string value);
    partial void Onstore_on_disk_directoryChanged();
    #endregion
		
		public adapter_hdd()
		{
			this._adapter = default(EntityRef<adapter>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adapter_hdd_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int adapter_hdd_id
		{
			get
			{
				return this._adapter_hdd_id;
			}
			set
			{
				if ((this._adapter_hdd_id != value))
				{
					this.Onadapter_hdd_idChanging(value);
					this.SendPropertyChanging();
					this._adapter_hdd_id = value;
					this.SendPropertyChanged("adapter_hdd_id");
					this.Onadapter_hdd_idChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_directory", DbType="NVarChar(1024)")]
		public string directory
		{
			get
			{
				return this._directory;
			}
			set
			{
				if ((this._directory != value))
				{
					this.OndirectoryChanging(value);
					this.SendPropertyChanging();
					this._directory = value;
					this.SendPropertyChanged("directory");
					this.OndirectoryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_override_message_type", DbType="Bit NOT NULL")]
		public bool is_override_message_type
		{
			get
			{
				return this._is_override_message_type;
			}
			set
			{
				if ((this._is_override_message_type != value))
				{
					this.Onis_override_message_typeChanging(value);
					this.SendPropertyChanging();
					this._is_override_message_type = value;
					this.SendPropertyChanged("is_override_message_type");
					this.Onis_override_message_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_override_message_type", DbType="NVarChar(255)")]
		public string override_message_type
		{
			get
			{
				return this._override_message_type;
			}
			set
			{
				if ((this._override_message_type != value))
				{
					this.Onoverride_message_typeChanging(value);
					this.SendPropertyChanging();
					this._override_message_type = value;
					this.SendPropertyChanged("override_message_type");
					this.Onoverride_message_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_store_on_disk", DbType="Bit NOT NULL")]
		public bool is_store_on_disk
		{
			get
			{
				return this._is_store_on_disk;
			}
			set
			{
				if ((this._is_store_on_disk != value))
				{
					this.Onis_store_on_diskChanging(value);
					this.SendPropertyChanging();
					this._is_store_on_disk = value;
					this.SendPropertyChanged("is_store_on_disk");
					this.Onis_store_on_diskChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_store_on_disk_directory", DbType="NVarChar(1024)")]
		public string store_on_disk_directory
		{
			get
			{
				return this._store_on_disk_directory;
			}
			set
			{
				if ((this._store_on_disk_directory != value))
				{
					this.Onstore_on_disk_directoryChanging(value);
					this.SendPropertyChanging();
					this._store_on_disk_directory = value;
					this.SendPropertyChanged("store_on_disk_directory");
					this.Onstore_on_disk_directoryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_adapter_hdd", Storage="_adapter", ThisKey="adapter_id", OtherKey="adapter_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.adapter_hdds.Remove(this);
					}
					this._adapter.Entity = value;
					if ((value != null))
					{
						value.adapter_hdds.Add(this);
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
