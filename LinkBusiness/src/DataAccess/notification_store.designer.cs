namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Notification_store")]
	public partial class Notification_store : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Notification_store_id;
		
		private string _Notification_category;
		
		private System.Nullable<System.DateTime> _Notified;
		
		private int _Unit_Id;
		
		private string _Provider;
		
		private System.Nullable<int> _Rule_Id;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnNotification_store_idChanging(int value);
		partial void OnNotification_store_idChanged();
		partial void OnNotification_categoryChanging(string value);
		partial void OnNotification_categoryChanged();
		partial void OnNotifiedChanging(System.Nullable<System.DateTime> value);
		partial void OnNotifiedChanged();
		partial void OnUnit_IdChanging(int value);
		partial void OnUnit_IdChanged();
		partial void OnProviderChanging(string value);
		partial void OnProviderChanged();
		partial void OnRule_IdChanging(System.Nullable<int> value);
		partial void OnRule_IdChanged();
		#endregion

		public Notification_store()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notification_store_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Notification_store_id
		{
			get
			{
				return this._Notification_store_id;
			}
			set
			{
				if ((this._Notification_store_id != value))
				{
					this.OnNotification_store_idChanging(value);
					this.SendPropertyChanging();
					this._Notification_store_id = value;
					this.SendPropertyChanged("Notification_store_id");
					this.OnNotification_store_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notification_category", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Notification_category
		{
			get
			{
				return this._Notification_category;
			}
			set
			{
				if ((this._Notification_category != value))
				{
					this.OnNotification_categoryChanging(value);
					this.SendPropertyChanging();
					this._Notification_category = value;
					this.SendPropertyChanged("Notification_category");
					this.OnNotification_categoryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notified", DbType="DateTime")]
		public System.Nullable<System.DateTime> Notified
		{
			get
			{
				return this._Notified;
			}
			set
			{
				if ((this._Notified != value))
				{
					this.OnNotifiedChanging(value);
					this.SendPropertyChanging();
					this._Notified = value;
					this.SendPropertyChanged("Notified");
					this.OnNotifiedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit_Id", DbType="Int NOT NULL")]
		public int Unit_Id
		{
			get
			{
				return this._Unit_Id;
			}
			set
			{
				if ((this._Unit_Id != value))
				{
					this.OnUnit_IdChanging(value);
					this.SendPropertyChanging();
					this._Unit_Id = value;
					this.SendPropertyChanged("Unit_Id");
					this.OnUnit_IdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Provider", DbType="NVarChar(45) NOT NULL", CanBeNull=false)]
		public string Provider
		{
			get
			{
				return this._Provider;
			}
			set
			{
				if ((this._Provider != value))
				{
					this.OnProviderChanging(value);
					this.SendPropertyChanging();
					this._Provider = value;
					this.SendPropertyChanged("Provider");
					this.OnProviderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rule_Id", DbType="Int")]
		public System.Nullable<int> Rule_Id
		{
			get
			{
				return this._Rule_Id;
			}
			set
			{
				if ((this._Rule_Id != value))
				{
					this.OnRule_IdChanging(value);
					this.SendPropertyChanging();
					this._Rule_Id = value;
					this.SendPropertyChanged("Rule_Id");
					this.OnRule_IdChanged();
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
#pragma warning restore 1591
