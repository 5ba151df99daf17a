namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_store_part")]
	public partial class message_store_part : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_part_id;
		
		private int _message_store_id;
		
		private int _message_part_number;
		
		private long _message_part_size;
		
		private string _sum_md5;
		
		private string _message_type;
		
		private string _disk_store_filename;
		
		private EntitySet<message_store_data> _message_store_datas;
		
		private EntityRef<message_store> _message_store;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onmessage_part_idChanging(int value);
		partial void Onmessage_part_idChanged();
		partial void Onmessage_store_idChanging(int value);
		partial void Onmessage_store_idChanged();
		partial void Onmessage_part_numberChanging(int value);
		partial void Onmessage_part_numberChanged();
		partial void Onmessage_part_sizeChanging(long value);
		partial void Onmessage_part_sizeChanged();
		partial void Onsum_md5Changing(string value);
		partial void Onsum_md5Changed();
		partial void Onmessage_typeChanging(string value);
		partial void Onmessage_typeChanged();
		partial void Ondisk_store_filenameChanging(string value);
		partial void Ondisk_store_filenameChanged();
		#endregion

		public message_store_part()
		{
			this._message_store_datas = new EntitySet<message_store_data>(new Action<message_store_data>(this.attach_message_store_datas), new Action<message_store_data>(this.detach_message_store_datas));
			this._message_store = default(EntityRef<message_store>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_part_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_part_id
		{
			get
			{
				return this._message_part_id;
			}
			set
			{
				if ((this._message_part_id != value))
				{
					this.Onmessage_part_idChanging(value);
					this.SendPropertyChanging();
					this._message_part_id = value;
					this.SendPropertyChanged("message_part_id");
					this.Onmessage_part_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_store_id", DbType="Int NOT NULL")]
		public int message_store_id
		{
			get
			{
				return this._message_store_id;
			}
			set
			{
				if ((this._message_store_id != value))
				{
					if (this._message_store.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_store_idChanging(value);
					this.SendPropertyChanging();
					this._message_store_id = value;
					this.SendPropertyChanged("message_store_id");
					this.Onmessage_store_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_part_number", DbType="Int NOT NULL")]
		public int message_part_number
		{
			get
			{
				return this._message_part_number;
			}
			set
			{
				if ((this._message_part_number != value))
				{
					this.Onmessage_part_numberChanging(value);
					this.SendPropertyChanging();
					this._message_part_number = value;
					this.SendPropertyChanged("message_part_number");
					this.Onmessage_part_numberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_part_size", DbType="BigInt NOT NULL")]
		public long message_part_size
		{
			get
			{
				return this._message_part_size;
			}
			set
			{
				if ((this._message_part_size != value))
				{
					this.Onmessage_part_sizeChanging(value);
					this.SendPropertyChanging();
					this._message_part_size = value;
					this.SendPropertyChanged("message_part_size");
					this.Onmessage_part_sizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sum_md5", DbType="NVarChar(30)")]
		public string sum_md5
		{
			get
			{
				return this._sum_md5;
			}
			set
			{
				if ((this._sum_md5 != value))
				{
					this.Onsum_md5Changing(value);
					this.SendPropertyChanging();
					this._sum_md5 = value;
					this.SendPropertyChanged("sum_md5");
					this.Onsum_md5Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_type", DbType="NVarChar(255)")]
		public string message_type
		{
			get
			{
				return this._message_type;
			}
			set
			{
				if ((this._message_type != value))
				{
					this.Onmessage_typeChanging(value);
					this.SendPropertyChanging();
					this._message_type = value;
					this.SendPropertyChanged("message_type");
					this.Onmessage_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_disk_store_filename", DbType="NVarChar(1024)")]
		public string disk_store_filename
		{
			get
			{
				return this._disk_store_filename;
			}
			set
			{
				if ((this._disk_store_filename != value))
				{
					this.Ondisk_store_filenameChanging(value);
					this.SendPropertyChanging();
					this._disk_store_filename = value;
					this.SendPropertyChanged("disk_store_filename");
					this.Ondisk_store_filenameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_store_part_message_store_data", Storage="_message_store_datas", ThisKey="message_part_id", OtherKey="message_part_id")]
		public EntitySet<message_store_data> message_store_datas
		{
			get
			{
				return this._message_store_datas;
			}
			set
			{
				this._message_store_datas.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_store_message_store_part", Storage="_message_store", ThisKey="message_store_id", OtherKey="message_store_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_store message_store
		{
			get
			{
				return this._message_store.Entity;
			}
			set
			{
				message_store previousValue = this._message_store.Entity;
				if (((previousValue != value) 
							|| (this._message_store.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._message_store.Entity = null;
						previousValue.message_store_parts.Remove(this);
					}
					this._message_store.Entity = value;
					if ((value != null))
					{
						value.message_store_parts.Add(this);
						this._message_store_id = value.message_store_id;
					}
					else
					{
						this._message_store_id = default(int);
					}
					this.SendPropertyChanged("message_store");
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
		
		private void attach_message_store_datas(message_store_data entity)
		{
			this.SendPropertyChanging();
			entity.message_store_part = this;
		}
		
		private void detach_message_store_datas(message_store_data entity)
		{
			this.SendPropertyChanging();
			entity.message_store_part = null;
		}
	}
}
#pragma warning restore 1591
