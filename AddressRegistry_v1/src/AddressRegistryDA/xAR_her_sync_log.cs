/*
 * Maps one row of dbo.xAR_her_sync_log for LINQ to SQL. Each row records a sync time, six nullable
 * counters of new and updated organizations, persons and services, and free-text errors. It has no
 * association and no conversion methods, so callers fill the properties directly before inserting.
 * Every setter raises PropertyChanging and PropertyChanged only when the value differs, which lets
 * a DataContext track changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryDA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAR_her_sync_log")]
	public class xAR_her_sync_log : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Identity primary key generated by the database. It is read back after insert and stays 0
		/// until then.
		/// </summary>
		private int _xAR_her_sync_log_id;
		/// <summary>
		/// Nullable, so a row may be stored without a time. The DateTime column type maps it
		/// without a time zone.
		/// </summary>
		private System.Nullable<System.DateTime> _sync_time;
		/// <summary>
		/// The counters are nullable ints. Comparison in the setters is lifted, so null to null is
		/// no change, while null to 0 is a change and raises both events.
		/// </summary>
		private System.Nullable<int> _new_organizations;
		private System.Nullable<int> _new_persons;
		private System.Nullable<int> _new_services;
		private System.Nullable<int> _updated_organizations;
		private System.Nullable<int> _updated_persons;
		private System.Nullable<int> _updated_services;
		/// <summary>
		/// VarChar(MAX) column, so the text has no fixed length limit, and null is allowed.
		/// </summary>
		private string _errors;
		/// <summary>
		/// A single shared instance with an empty property name is passed on every PropertyChanging
		/// event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#region Konstruktorer
		public xAR_her_sync_log()
		{
		}
		#endregion

		#region properties

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xAR_her_sync_log_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int xAR_her_sync_log_id
		{
			get
			{
				return this._xAR_her_sync_log_id;
			}
			set
			{
				if ((this._xAR_her_sync_log_id != value))
				{
					this.SendPropertyChanging();
					this._xAR_her_sync_log_id = value;
					this.SendPropertyChanged("xAR_her_sync_log_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sync_time", DbType="DateTime")]
		public System.Nullable<System.DateTime> sync_time
		{
			get
			{
				return this._sync_time;
			}
			set
			{
				if ((this._sync_time != value))
				{
					this.SendPropertyChanging();
					this._sync_time = value;
					this.SendPropertyChanged("sync_time");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_new_organizations", DbType="Int")]
		public System.Nullable<int> new_organizations
		{
			get
			{
				return this._new_organizations;
			}
			set
			{
				if ((this._new_organizations != value))
				{
					this.SendPropertyChanging();
					this._new_organizations = value;
					this.SendPropertyChanged("new_organizations");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_new_persons", DbType="Int")]
		public System.Nullable<int> new_persons
		{
			get
			{
				return this._new_persons;
			}
			set
			{
				if ((this._new_persons != value))
				{
					this.SendPropertyChanging();
					this._new_persons = value;
					this.SendPropertyChanged("new_persons");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_new_services", DbType="Int")]
		public System.Nullable<int> new_services
		{
			get
			{
				return this._new_services;
			}
			set
			{
				if ((this._new_services != value))
				{
					this.SendPropertyChanging();
					this._new_services = value;
					this.SendPropertyChanged("new_services");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updated_organizations", DbType="Int")]
		public System.Nullable<int> updated_organizations
		{
			get
			{
				return this._updated_organizations;
			}
			set
			{
				if ((this._updated_organizations != value))
				{
					this.SendPropertyChanging();
					this._updated_organizations = value;
					this.SendPropertyChanged("updated_organizations");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updated_persons", DbType="Int")]
		public System.Nullable<int> updated_persons
		{
			get
			{
				return this._updated_persons;
			}
			set
			{
				if ((this._updated_persons != value))
				{
					this.SendPropertyChanging();
					this._updated_persons = value;
					this.SendPropertyChanged("updated_persons");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updated_services", DbType="Int")]
		public System.Nullable<int> updated_services
		{
			get
			{
				return this._updated_services;
			}
			set
			{
				if ((this._updated_services != value))
				{
					this.SendPropertyChanging();
					this._updated_services = value;
					this.SendPropertyChanged("updated_services");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_errors", DbType="VarChar(MAX)")]
		public string errors
		{
			get
			{
				return this._errors;
			}
			set
			{
				if ((this._errors != value))
				{
					this.SendPropertyChanging();
					this._errors = value;
					this.SendPropertyChanged("errors");
				}
			}
		}
		#endregion
		
		#region INotifyPropertyChanging Members
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Fires only when a handler is attached. The caller does this before the field changes, so
		/// listeners see the old value.
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion
		
		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised after the field is updated, naming the changed property so listeners can react
		/// per column.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) 
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
