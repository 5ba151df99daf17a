#pragma warning disable 1591

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.service_info")]
	public class service_info : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<service_info, Galbemex.Samhandling.Link.LinkBusiness.Classes.ULServiceInfo>
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _service_info_id;
		
		private System.DateTime _date_updated;
		
		private string _computer_name;
		
		private int _max_threads;
		
		private int _counter_msg_in;
		
		private int _counter_msg_out;
		
		private int _counter_msg_process_complete;

    public service_info()
    {
    }

		#region Columns

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_service_info_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
    public int service_info_id
    {
      get
      {
        return this._service_info_id;
      }
      set
      {
        if ((this._service_info_id != value))
        {
          this.SendPropertyChanging();
          this._service_info_id = value;
          this.SendPropertyChanged("service_info_id");
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_updated", DbType="DateTime NOT NULL")]
		public System.DateTime date_updated
		{
			get
			{
				return this._date_updated;
			}
			set
			{
				if ((this._date_updated != value))
				{
					this.SendPropertyChanging();
					this._date_updated = value;
					this.SendPropertyChanged("date_updated");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_computer_name", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string computer_name
		{
			get
			{
				return this._computer_name;
			}
			set
			{
				if ((this._computer_name != value))
				{
					this.SendPropertyChanging();
					this._computer_name = value;
					this.SendPropertyChanged("computer_name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_max_threads", DbType="Int NOT NULL")]
		public int max_threads
		{
			get
			{
				return this._max_threads;
			}
			set
			{
				if ((this._max_threads != value))
				{
					this.SendPropertyChanging();
					this._max_threads = value;
					this.SendPropertyChanged("max_threads");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_counter_msg_in", DbType="Int NOT NULL")]
		public int counter_msg_in
		{
			get
			{
				return this._counter_msg_in;
			}
			set
			{
				if ((this._counter_msg_in != value))
				{
					this.SendPropertyChanging();
					this._counter_msg_in = value;
					this.SendPropertyChanged("counter_msg_in");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_counter_msg_out", DbType="Int NOT NULL")]
		public int counter_msg_out
		{
			get
			{
				return this._counter_msg_out;
			}
			set
			{
				if ((this._counter_msg_out != value))
				{
					this.SendPropertyChanging();
					this._counter_msg_out = value;
					this.SendPropertyChanged("counter_msg_out");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_counter_msg_process_complete", DbType="Int NOT NULL")]
		public int counter_msg_process_complete
		{
			get
			{
				return this._counter_msg_process_complete;
			}
			set
			{
				if ((this._counter_msg_process_complete != value))
				{
					this.SendPropertyChanging();
					this._counter_msg_process_complete = value;
					this.SendPropertyChanged("counter_msg_process_complete");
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
		
		public void populateFromUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULServiceInfo ms)
        {
            date_updated = ms.DateUpdated;
            computer_name = ms.ComputerName;
            max_threads = ms.MaxThreads;
            counter_msg_in = ms.CounterMessageIn;
            counter_msg_out = ms.CounterMessageOut;
            counter_msg_process_complete = ms.CounterProcessesCompleted;
        }

        public void populateToUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULServiceInfo ms)
        {
            ms.DateUpdated = date_updated;
            ms.ComputerName = computer_name;
            ms.MaxThreads = max_threads;
            ms.CounterMessageIn = counter_msg_in;
            ms.CounterMessageOut = counter_msg_out;
            ms.CounterProcessesCompleted = counter_msg_process_complete;
        }
	}
}
#pragma warning restore 1591
