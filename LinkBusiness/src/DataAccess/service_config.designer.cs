#pragma warning disable 1591

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.service_config")]
	public class service_config : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _service_config_id;
		
		private string _master_computer_name;

    public service_config()
    {
    }

		#region Columns

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_service_config_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
    public int service_config_id
    {
      get
      {
        return this._service_config_id;
      }
      set
      {
        if ((this._service_config_id != value))
        {
          this.SendPropertyChanging();
          this._service_config_id = value;
          this.SendPropertyChanged("service_config_id");
        }
      }
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_master_computer_name", DbType="NVarChar(255)")]
		public string master_computer_name
		{
			get
			{
				return this._master_computer_name;
			}
			set
			{
				if ((this._master_computer_name != value))
				{
					this.SendPropertyChanging();
					this._master_computer_name = value;
					this.SendPropertyChanged("master_computer_name");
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
