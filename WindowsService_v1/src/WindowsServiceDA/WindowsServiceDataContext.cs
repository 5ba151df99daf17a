/*
 * Maps a SQL Server database named AddReg for LINQ to SQL: a DataContext exposes six typed tables,
 * and two entity classes bind their properties to columns through attributes. Each entity setter
 * raises PropertyChanging before and PropertyChanged after a real change, which lets the context's
 * change tracker record edits for a later SubmitChanges. An xWS_log_error_service row refers to an
 * xWS_service through service_id. Its association property keeps that key, its own reference and
 * the service's collection in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using Galbemex.Unique.Common.Modules.WindowsService_v1.Properties;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceDA
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="AddReg")]
	public class WindowsServiceDataContext : System.Data.Linq.DataContext
	{
        /// <summary>
        /// Shared by every context instance, so the attribute-based mapping metadata is built once
        /// rather than per context.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Takes its connection string from the application settings value AddRegConnectionString.
        /// </summary>
        public WindowsServiceDataContext() :
				base(global::Galbemex.Unique.Common.Modules.WindowsService_v1.Properties.Settings.Default.AddRegConnectionString, mappingSource)
		{
		}

		public WindowsServiceDataContext(string connection) :
				base(connection, mappingSource)
		{
		}

		public WindowsServiceDataContext(System.Data.IDbConnection connection) :
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// The mappingSource parameter hides the static field, so the caller's mapping is used
		/// instead of the shared attribute mapping.
		/// </summary>
		public WindowsServiceDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
				base(connection, mappingSource)
		{
		}

		public WindowsServiceDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
				base(connection, mappingSource)
		{
        }

		/// <summary>
		/// Each access calls GetTable, which returns this context's table for the entity type;
		/// queries built on it run only when enumerated.
		/// </summary>
		public System.Data.Linq.Table<xWS_log_error_service> xWS_log_error_services
		{
			get
			{
				return this.GetTable<xWS_log_error_service>();
			}
		}

		public System.Data.Linq.Table<xWS_version> xWS_versions
		{
			get
			{
				return this.GetTable<xWS_version>();
			}
		}

		public System.Data.Linq.Table<xWS_log_startup> xWS_log_startups
		{
			get
			{
				return this.GetTable<xWS_log_startup>();
			}
		}

		public System.Data.Linq.Table<xWS_schedule> xWS_schedules
		{
			get
			{
				return this.GetTable<xWS_schedule>();
			}
        }

        public System.Data.Linq.Table<xWS_service> xWS_services
        {
            get
            {
                return this.GetTable<xWS_service>();
            }
        }

        public System.Data.Linq.Table<xWS_service_data> xWS_service_datas
        {
            get
            {
                return this.GetTable<xWS_service_data>();
            }
        }
    }

	/// <summary>
	/// Maps a table of logged error entries; each row belongs to exactly one service through the
	/// non-null service_id column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xWS_log_error_service")]
	public class xWS_log_error_service : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// PropertyChanging does not name the property, so one empty-name args object is reused for
		/// every notification.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _log_error_service_id;
		
		private System.DateTime _date_created;
		
		private string _logger;
		
		private string _level;
		
		private string _thread;
		
		private string _message;
		
		private string _exception;
		
		private int _service_id;
		
		/// <summary>
		/// Holds the related service; it is filled when the reference is loaded from the database
		/// or assigned through xWS_service.
		/// </summary>
		private EntityRef<xWS_service> _xWS_service;

        public xWS_log_error_service()
        {
            this._xWS_service = default(EntityRef<xWS_service>);
        }

		/// <summary>
		/// The database generates this identity key, and AutoSync.OnInsert copies it back after the
		/// insert, so a new entity reads 0 until SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_log_error_service_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int log_error_service_id
		{
			get
			{
				return this._log_error_service_id;
			}
			set
			{
				// Events fire only on an actual change, and Changing comes before the write so the
				// tracker can capture the original value first.
				if ((this._log_error_service_id != value))
				{
					this.SendPropertyChanging();
					this._log_error_service_id = value;
					this.SendPropertyChanged("log_error_service_id");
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
					this.SendPropertyChanging();
					this._date_created = value;
					this.SendPropertyChanged("date_created");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logger", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string logger
		{
			get
			{
				return this._logger;
			}
			set
			{
				if ((this._logger != value))
				{
					this.SendPropertyChanging();
					this._logger = value;
					this.SendPropertyChanged("logger");
				}
			}
		}
		
		/// <summary>
		/// The column name is written in brackets so it is sent to SQL as a quoted identifier.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[level]", Storage="_level", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string level
		{
			get
			{
				return this._level;
			}
			set
			{
				if ((this._level != value))
				{
					this.SendPropertyChanging();
					this._level = value;
					this.SendPropertyChanged("level");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_thread", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string thread
		{
			get
			{
				return this._thread;
			}
			set
			{
				if ((this._thread != value))
				{
					this.SendPropertyChanging();
					this._thread = value;
					this.SendPropertyChanged("thread");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message", DbType="VarChar(MAX) NOT NULL", CanBeNull=false)]
		public string message
		{
			get
			{
				return this._message;
			}
			set
			{
				if ((this._message != value))
				{
					this.SendPropertyChanging();
					this._message = value;
					this.SendPropertyChanged("message");
				}
			}
		}
		
		/// <summary>
		/// The only text column in this class that allows null; an entry without exception details
		/// stores NULL here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_exception", DbType="VarChar(MAX)")]
		public string exception
		{
			get
			{
				return this._exception;
			}
			set
			{
				if ((this._exception != value))
				{
					this.SendPropertyChanging();
					this._exception = value;
					this.SendPropertyChanged("exception");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_service_id", DbType="Int NOT NULL")]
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
					// Once the service reference is loaded or assigned, the key must be changed
					// through the xWS_service property, because setting it directly would leave
					// the reference and the key disagreeing.
					if (this._xWS_service.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._service_id = value;
					this.SendPropertyChanged("service_id");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means setting xWS_service to null marks this row for deletion at
		/// SubmitChanges; DeleteRule records CASCADE as the database's delete rule for this key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xWS_service_xWS_log_error_service", Storage="_xWS_service", ThisKey="service_id", OtherKey="service_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xWS_service xWS_service
		{
			get
			{
				return this._xWS_service.Entity;
			}
			set
			{
                xWS_service previousValue = this._xWS_service.Entity;
				// It also proceeds when nothing is loaded or assigned yet, so even assigning null
				// records an explicit value.
				if (((previousValue != value) 
							|| (this._xWS_service.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old link is cleared on this side and then removed from the old
						// service's collection, so neither end still points at the other.
						this._xWS_service.Entity = null;
						previousValue.xWS_log_error_services.Remove(this);
					}
					this._xWS_service.Entity = value;
					if ((value != null))
					{
						value.xWS_log_error_services.Add(this);
						// The key field is written directly, which skips the guard in service_id;
						// assigning a service whose service_id is 5 sets this row's service_id to
						// 5.
						this._service_id = value.service_id;
					}
					else
					{
						// With no service, the key falls back to 0.
						this._service_id = default(int);
					}
					this.SendPropertyChanged("xWS_service");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised by every setter before its field changes; nothing is sent when no handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds a new args object each time because, unlike the changing event, this one carries
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Maps a one-column table whose only column, the version string, is also its key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xWS_version")]
	public class xWS_version : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _version;

        public xWS_version()
        {
        }

		/// <summary>
		/// The key is not generated by the database, so a new row must have version set before it
		/// is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_version", DbType="VarChar(255) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string version
		{
			get
			{
				return this._version;
			}
			set
			{
				if ((this._version != value))
				{
					this.SendPropertyChanging();
					this._version = value;
					this.SendPropertyChanged("version");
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
