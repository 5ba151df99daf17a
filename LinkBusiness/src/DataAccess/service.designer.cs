#pragma warning disable 1591

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.service")]
	public class service : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _service_id;
		
		private int _counter_restart_service;

    public service()
    {
    }

		#region Columns

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_service_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
    public int service_id
    {
      get
      {
        return this._service_id;
      }
      set
      {
        if ((this._service_id != value))
        {
          this.SendPropertyChanging();
          this._service_id = value;
          this.SendPropertyChanged("service_id");
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_counter_restart_service", DbType="Int NOT NULL")]
		public int counter_restart_service
		{
			get
			{
				return this._counter_restart_service;
			}
			set
			{
				if ((this._counter_restart_service != value))
				{
					this.SendPropertyChanging();
					this._counter_restart_service = value;
					this.SendPropertyChanged("counter_restart_service");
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
