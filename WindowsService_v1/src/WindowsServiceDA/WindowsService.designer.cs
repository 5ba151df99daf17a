namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceDA
{
	using Core = System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System;
	using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
	using System.Transactions;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;



	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xWS_log_startup")]
	public partial class xWS_log_startup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _log_startup_id;
		
		private System.DateTime _date_created;
		
		private int _action_type;
		
		private string _action_description;
		
		private int _service_id;
		
		private EntityRef<xWS_service> _xWS_service;
		
		#region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onlog_startup_idChanging(int value);
    partial void Onlog_startup_idChanged();
    partial void Ondate_createdChanging(System.DateTime value);
    partial void Ondate_createdChanged();
    partial void Onaction_typeChanging(int value);
    partial void Onaction_typeChanged();
    partial void Onaction_descriptionChanging(string value);
    partial void Onaction_descriptionChanged();
    partial void Onservice_idChanging(int value);
    partial void Onservice_idChanged();
		#endregion
		
		public xWS_log_startup()
		{
			this._xWS_service = default(EntityRef<xWS_service>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_log_startup_id", AutoSync=Core.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int log_startup_id
		{
			get
			{
				return this._log_startup_id;
			}
			set
			{
				if ((this._log_startup_id != value))
				{
					this.Onlog_startup_idChanging(value);
					this.SendPropertyChanging();
					this._log_startup_id = value;
					this.SendPropertyChanged("log_startup_id");
					this.Onlog_startup_idChanged();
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
        /// Description of the log event.
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_action_description", DbType="VarChar(255)")]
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
					if (this._xWS_service.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onservice_idChanging(value);
					this.SendPropertyChanging();
					this._service_id = value;
					this.SendPropertyChanged("service_id");
					this.Onservice_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xWS_service_xWS_log_startup", Storage="_xWS_service", ThisKey="service_id", OtherKey="service_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xWS_service xWS_service
		{
			get
			{
				return this._xWS_service.Entity;
			}
			set
			{
				xWS_service previousValue = this._xWS_service.Entity;
				if (((previousValue != value) 
							|| (this._xWS_service.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._xWS_service.Entity = null;
						previousValue.xWS_log_startups.Remove(this);
					}
					this._xWS_service.Entity = value;
					if ((value != null))
					{
						value.xWS_log_startups.Add(this);
						this._service_id = value.service_id;
					}
					else
					{
						this._service_id = default(int);
					}
					this.SendPropertyChanged("xWS_service");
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

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.xWS_schedule")]
    public partial class xWS_schedule : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _schedule_id;

        private System.Nullable<System.DateTime> _last_run;

        private int _run_interval;

        private bool _active;

        private string _task_desc;

        private byte _task_type;

        private int _service_id;

        private EntityRef<xWS_service> _xWS_service;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void Onschedule_idChanging(int value);
        partial void Onschedule_idChanged();
        partial void Onlast_runChanging(System.Nullable<System.DateTime> value);
        partial void Onlast_runChanged();
        partial void Onrun_intervalChanging(int value);
        partial void Onrun_intervalChanged();
        partial void OnactiveChanging(bool value);
        partial void OnactiveChanged();
        partial void Ontask_descChanging(string value);
        partial void Ontask_descChanged();
        partial void Ontask_typeChanging(byte value);
        partial void Ontask_typeChanged();
        partial void Onservice_idChanging(int value);
        partial void Onservice_idChanged();
        #endregion

        public xWS_schedule()
        {
            this._xWS_service = default(EntityRef<xWS_service>);
            OnCreated();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_schedule_id", AutoSync = Core.AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int schedule_id
        {
            get
            {
                return this._schedule_id;
            }
            set
            {
                if ((this._schedule_id != value))
                {
                    this.Onschedule_idChanging(value);
                    this.SendPropertyChanging();
                    this._schedule_id = value;
                    this.SendPropertyChanged("schedule_id");
                    this.Onschedule_idChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_last_run", DbType = "DateTime")]
        public System.Nullable<System.DateTime> last_run
        {
            get
            {
                return this._last_run;
            }
            set
            {
                if ((this._last_run != value))
                {
                    this.Onlast_runChanging(value);
                    this.SendPropertyChanging();
                    this._last_run = value;
                    this.SendPropertyChanged("last_run");
                    this.Onlast_runChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_run_interval", DbType = "Int NOT NULL")]
        public int run_interval
        {
            get
            {
                return this._run_interval;
            }
            set
            {
                if ((this._run_interval != value))
                {
                    this.Onrun_intervalChanging(value);
                    this.SendPropertyChanging();
                    this._run_interval = value;
                    this.SendPropertyChanged("run_interval");
                    this.Onrun_intervalChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_active", DbType = "Bit NOT NULL")]
        public bool active
        {
            get
            {
                return this._active;
            }
            set
            {
                if ((this._active != value))
                {
                    this.OnactiveChanging(value);
                    this.SendPropertyChanging();
                    this._active = value;
                    this.SendPropertyChanged("active");
                    this.OnactiveChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_task_desc", DbType = "VarChar(255)")]
        public string task_desc
        {
            get
            {
                return this._task_desc;
            }
            set
            {
                if ((this._task_desc != value))
                {
                    this.Ontask_descChanging(value);
                    this.SendPropertyChanging();
                    this._task_desc = value;
                    this.SendPropertyChanged("task_desc");
                    this.Ontask_descChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_task_type", DbType = "TinyInt NOT NULL")]
        public byte task_type
        {
            get
            {
                return this._task_type;
            }
            set
            {
                if ((this._task_type != value))
                {
                    this.Ontask_typeChanging(value);
                    this.SendPropertyChanging();
                    this._task_type = value;
                    this.SendPropertyChanged("task_type");
                    this.Ontask_typeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_service_id", DbType = "Int NOT NULL")]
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
                    if (this._xWS_service.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.Onservice_idChanging(value);
                    this.SendPropertyChanging();
                    this._service_id = value;
                    this.SendPropertyChanged("service_id");
                    this.Onservice_idChanged();
                }
            }       
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "xWS_service_xWS_schedule", Storage = "_xWS_service", ThisKey = "service_id", OtherKey = "service_id", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public xWS_service xWS_service
        {
            get
            {
                return this._xWS_service.Entity;
            }
            set
            {
                xWS_service previousValue = this._xWS_service.Entity;
                if (((previousValue != value)
                            || (this._xWS_service.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._xWS_service.Entity = null;
                        previousValue.xWS_schedules.Remove(this);
                    }
                    this._xWS_service.Entity = value;
                    if ((value != null))
                    {
                        value.xWS_schedules.Add(this);
                        this._service_id = value.service_id;
                    }
                    else
                    {
                        this._service_id = default(int);
                    }
                    this.SendPropertyChanged("xWS_service");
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

        public static void ToDAL(ScheduleEntry lh, xWS_schedule rh, int serviceId)
        {
            if (lh == null || rh == null) { throw new Exception("Input parameter lh or rh was null in data access to business class transform."); }
            rh.schedule_id = lh.ScheduleId;
            rh.last_run = lh.LastRun;
            rh.run_interval = lh.Interval;
            rh.active = lh.Active;
            rh.task_desc = lh.TaskDesc;
            rh.task_type = (byte)lh.TaskType;
            rh.service_id = serviceId;
        }

        public static void ToBL(xWS_schedule lh, ScheduleEntry rh)
        {
            if (rh == null || lh == null) { throw new Exception("Input parameter lh or rh was null in data access to business class transform."); }
            rh.ScheduleId = lh.schedule_id;
            rh.LastRun = lh.last_run;
            rh.Interval = lh.run_interval;
            rh.Active = lh.active;
            rh.TaskDesc = lh.task_desc;
            rh.TaskType = lh.task_type;
        }
    }

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xWS_service")]
	public partial class xWS_service : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _service_id;
		
		private string _service_name;
		
		private System.Nullable<int> _service_config_reload_counter;
		
		private EntitySet<xWS_log_error_service> _xWS_log_error_services;
		
		private EntitySet<xWS_log_startup> _xWS_log_startups;
		
		private EntitySet<xWS_schedule> _xWS_schedules;
		
		private EntitySet<xWS_service_data> _xWS_service_datas;
		
		#region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onservice_idChanging(int value);
    partial void Onservice_idChanged();
    partial void Onservice_nameChanging(string value);
    partial void Onservice_nameChanged();
    partial void Onservice_config_reload_counterChanging(System.Nullable<int> value);
    partial void Onservice_config_reload_counterChanged();
		#endregion
		
		public xWS_service()
		{
			this._xWS_log_error_services = new EntitySet<xWS_log_error_service>(new Action<xWS_log_error_service>(this.attach_xWS_log_error_services), new Action<xWS_log_error_service>(this.detach_xWS_log_error_services));
			this._xWS_log_startups = new EntitySet<xWS_log_startup>(new Action<xWS_log_startup>(this.attach_xWS_log_startups), new Action<xWS_log_startup>(this.detach_xWS_log_startups));
			this._xWS_schedules = new EntitySet<xWS_schedule>(new Action<xWS_schedule>(this.attach_xWS_schedules), new Action<xWS_schedule>(this.detach_xWS_schedules));
			this._xWS_service_datas = new EntitySet<xWS_service_data>(new Action<xWS_service_data>(this.attach_xWS_service_datas), new Action<xWS_service_data>(this.detach_xWS_service_datas));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_service_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.Onservice_idChanging(value);
					this.SendPropertyChanging();
					this._service_id = value;
					this.SendPropertyChanged("service_id");
					this.Onservice_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_service_name", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string service_name
		{
			get
			{
				return this._service_name;
			}
			set
			{
				if ((this._service_name != value))
				{
					this.Onservice_nameChanging(value);
					this.SendPropertyChanging();
					this._service_name = value;
					this.SendPropertyChanged("service_name");
					this.Onservice_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_service_config_reload_counter", DbType="Int")]
		public System.Nullable<int> service_config_reload_counter
		{
			get
			{
				return this._service_config_reload_counter;
			}
			set
			{
				if ((this._service_config_reload_counter != value))
				{
					this.Onservice_config_reload_counterChanging(value);
					this.SendPropertyChanging();
					this._service_config_reload_counter = value;
					this.SendPropertyChanged("service_config_reload_counter");
					this.Onservice_config_reload_counterChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xWS_service_xWS_log_error_service", Storage="_xWS_log_error_services", ThisKey="service_id", OtherKey="service_id")]
		public EntitySet<xWS_log_error_service> xWS_log_error_services
		{
			get
			{
				return this._xWS_log_error_services;
			}
			set
			{
				this._xWS_log_error_services.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xWS_service_xWS_log_startup", Storage="_xWS_log_startups", ThisKey="service_id", OtherKey="service_id")]
		public EntitySet<xWS_log_startup> xWS_log_startups
		{
			get
			{
				return this._xWS_log_startups;
			}
			set
			{
				this._xWS_log_startups.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xWS_service_xWS_schedule", Storage="_xWS_schedules", ThisKey="service_id", OtherKey="service_id")]
		public EntitySet<xWS_schedule> xWS_schedules
		{
			get
			{
				return this._xWS_schedules;
			}
			set
			{
				this._xWS_schedules.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xWS_service_xWS_service_data", Storage="_xWS_service_datas", ThisKey="service_id", OtherKey="service_id")]
		public EntitySet<xWS_service_data> xWS_service_datas
		{
			get
			{
				return this._xWS_service_datas;
			}
			set
			{
				this._xWS_service_datas.Assign(value);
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

		private void attach_xWS_log_error_services(xWS_log_error_service entity)
		{
			this.SendPropertyChanging();
			entity.xWS_service = this;
		}
		
		private void detach_xWS_log_error_services(xWS_log_error_service entity)
		{
			this.SendPropertyChanging();
			entity.xWS_service = null;
		}
		
		private void attach_xWS_log_startups(xWS_log_startup entity)
		{
			this.SendPropertyChanging();
			entity.xWS_service = this;
		}
		
		private void detach_xWS_log_startups(xWS_log_startup entity)
		{
			this.SendPropertyChanging();
			entity.xWS_service = null;
		}
		
		private void attach_xWS_schedules(xWS_schedule entity)
		{
			this.SendPropertyChanging();
			entity.xWS_service = this;
		}
		
		private void detach_xWS_schedules(xWS_schedule entity)
		{
			this.SendPropertyChanging();
			entity.xWS_service = null;
		}
		
		private void attach_xWS_service_datas(xWS_service_data entity)
		{
			this.SendPropertyChanging();
			entity.xWS_service = this;
		}
		
		private void detach_xWS_service_datas(xWS_service_data entity)
		{
			this.SendPropertyChanging();
			entity.xWS_service = null;
		}
	}
    public partial class xWS_service
    {
        public static void ToDAL(Service lh, xWS_service rh)
        {
            if (lh == null || rh == null) { throw new Exception("Input parameter lh or rh was null in data access to business class transform."); }
            if (lh.ServiceId == 0) { throw new Exception("Unable to store Service object. ServiceId was empty."); }
            rh.service_id = lh.ServiceId;
            rh.service_name = lh.Name;

            rh.xWS_service_datas.Clear();
            foreach (ServiceData bl in lh.ServiceData)
            {
                xWS_service_data dl = new xWS_service_data();
                xWS_service_data.ToDAL(bl, dl);
                rh.xWS_service_datas.Add(dl);
            }
        }

        public static void ToBL(xWS_service lh, Service rh)
        {
            if (rh == null || lh == null) { throw new Exception("Input parameter lh or rh was null in data access to business class transform."); }
            rh.ServiceId = lh.service_id;
            rh.Name = lh.service_name;
            rh.ServerConfigReloadCounter = lh.service_config_reload_counter ?? 0;

            rh.ServiceData.Clear();
            foreach (xWS_service_data dl in lh.xWS_service_datas)
            {
                ServiceData bl = new ServiceData();
                xWS_service_data.ToBL(dl, bl);
                rh.ServiceData.Add(bl);
            }
            
        }

    }
}
#pragma warning restore 1591
