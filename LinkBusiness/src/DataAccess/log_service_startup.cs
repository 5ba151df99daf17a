/*
 * Maps one row of dbo.log_service_startup, which is a record with a database-made key, a creation
 * time, an integer action type and an optional description of up to 255 characters. Each property
 * raises PropertyChanging before and PropertyChanged after a write, and only when the value really
 * differs, and partial hooks may observe each change. The meaning of action_type values is not
 * defined here.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.log_service_startup")]
	public partial class log_service_startup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event,
		/// avoiding an allocation per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _log_service_startup_id;
		
		/// <summary>
		/// Set this before inserting: the unset default is year 1, below the lowest year (1753)
		/// that the SQL Server DateTime column can hold.
		/// </summary>
		private System.DateTime _date_created;
		
		private int _action_type;
		
		private string _action_description;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onlog_service_startup_idChanging(int value);
		partial void Onlog_service_startup_idChanged();
		partial void Ondate_createdChanging(System.DateTime value);
		partial void Ondate_createdChanged();
		partial void Onaction_typeChanging(int value);
		partial void Onaction_typeChanged();
		partial void Onaction_descriptionChanging(string value);
		partial void Onaction_descriptionChanged();
		#endregion
		
		public log_service_startup()
		{
			// Runs the optional creation hook; no fields are given values here.
			OnCreated();
		}
		
		/// <summary>
		/// Filled by the database on insert and read back by AutoSync.OnInsert; it stays 0 on a new
		/// row until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_log_service_startup_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int log_service_startup_id
		{
			get
			{
				return this._log_service_startup_id;
			}
			set
			{
				// Same setter order as every column: hook, PropertyChanging, write,
				// PropertyChanged, hook; assigning the current value does nothing.
				if ((this._log_service_startup_id != value))
				{
					this.Onlog_service_startup_idChanging(value);
					this.SendPropertyChanging();
					this._log_service_startup_id = value;
					this.SendPropertyChanged("log_service_startup_id");
					this.Onlog_service_startup_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_created", DbType="DateTime NOT NULL")]
		public System.DateTime date_created
		{
			get
			{
				return this._date_created;
			}
			set
			{
				if ((this._date_created != value))
				{
					this.Ondate_createdChanging(value);
					this.SendPropertyChanging();
					this._date_created = value;
					this.SendPropertyChanged("date_created");
					this.Ondate_createdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_action_type", DbType="Int NOT NULL")]
		public int action_type
		{
			get
			{
				return this._action_type;
			}
			set
			{
				if ((this._action_type != value))
				{
					this.Onaction_typeChanging(value);
					this.SendPropertyChanging();
					this._action_type = value;
					this.SendPropertyChanged("action_type");
					this.Onaction_typeChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable column, so null is a valid value; values longer than 255 characters do not fit
		/// the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_action_description", DbType="NVarChar(255)")]
		public string action_description
		{
			get
			{
				return this._action_description;
			}
			set
			{
				if ((this._action_description != value))
				{
					this.Onaction_descriptionChanging(value);
					this.SendPropertyChanging();
					this._action_description = value;
					this.SendPropertyChanged("action_description");
					this.Onaction_descriptionChanged();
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
				// A new arguments object names the changed property for each notification.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
