#pragma warning disable 1591

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.service_lock")]
	public class service_lock : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _service_lock_id;
		
		private int _resource_type;
		
		private int _resource_id;
		
		private System.DateTime _date_acquired;
		
		private System.DateTime _date_expires;

    public service_lock()
    {
    }

		#region Columns

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_service_lock_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
    public int service_lock_id
    {
      get
      {
        return this._service_lock_id;
      }
      set
      {
        if ((this._service_lock_id != value))
        {
          this.SendPropertyChanging();
          this._service_lock_id = value;
          this.SendPropertyChanged("service_lock_id");
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resource_type", DbType="Int NOT NULL")]
		public int resource_type
		{
			get
			{
				return this._resource_type;
			}
			set
			{
				if ((this._resource_type != value))
				{
					this.SendPropertyChanging();
					this._resource_type = value;
					this.SendPropertyChanged("resource_type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resource_id", DbType="Int NOT NULL")]
		public int resource_id
		{
			get
			{
				return this._resource_id;
			}
			set
			{
				if ((this._resource_id != value))
				{
					this.SendPropertyChanging();
					this._resource_id = value;
					this.SendPropertyChanged("resource_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_acquired", DbType="DateTime NOT NULL")]
		public System.DateTime date_acquired
		{
			get
			{
				return this._date_acquired;
			}
			set
			{
				if ((this._date_acquired != value))
				{
					this.SendPropertyChanging();
					this._date_acquired = value;
					this.SendPropertyChanged("date_acquired");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_expires", DbType="DateTime NOT NULL")]
		public System.DateTime date_expires
		{
			get
			{
				return this._date_expires;
			}
			set
			{
				if ((this._date_expires != value))
				{
					this.SendPropertyChanging();
					this._date_expires = value;
					this.SendPropertyChanged("date_expires");
				}
			}
		}
		#endregion
		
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
