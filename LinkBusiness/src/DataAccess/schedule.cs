/*
 * Maps a row of dbo.schedule for LINQ to SQL: a task with a type byte, a description, a run
 * interval, an active flag, and the time and error status of its last run. Scalar setters raise
 * PropertyChanging and PropertyChanged only when the new value differs from the stored one. The
 * two one-to-many associations, integrations and postboxes, are EntitySets whose attach and detach
 * callbacks are wired up in the constructor. Those callbacks set or clear each child's schedule
 * reference as it is added or removed, so both sides of the relation stay consistent. The partial
 * class's populate part moves these columns to and from a ScheduleEntry.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.schedule")]
	public partial class schedule : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Identity primary key, read back from the database after insert because of
		/// AutoSync.OnInsert.
		/// </summary>
		private System.Int32 _schedule_id;
		
		private System.Nullable<System.DateTime> _last_run;
		
		private int _run_interval;
		
		private bool _active;
		
		private string _task_desc;
		
		private byte _task_type;
		
		private System.Nullable<bool> _error_on_last_run;
		
		private EntitySet<integration> _integrations;
		
		private EntitySet<postbox> _postboxes;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schedule_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._schedule_id = value;
					this.SendPropertyChanged("schedule_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_last_run", DbType="DateTime")]
		public System.Nullable<System.DateTime> last_run
		{
			get
			{
				return this._last_run;
			}
			set
			{
				// Lifted comparison on the nullable: null against a date counts as a change, while
				// null against null does not.
				if ((this._last_run != value))
				{
					this.SendPropertyChanging();
					this._last_run = value;
					this.SendPropertyChanged("last_run");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_run_interval", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._run_interval = value;
					this.SendPropertyChanged("run_interval");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_active", DbType="Bit NOT NULL")]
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
					this.SendPropertyChanging();
					this._active = value;
					this.SendPropertyChanged("active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_task_desc", DbType="NVarChar(255)")]
		public string task_desc
		{
			get
			{
				return this._task_desc;
			}
			set
			{
				// Strings compare by value here, so assigning equal text raises no events.
				if ((this._task_desc != value))
				{
					this.SendPropertyChanging();
					this._task_desc = value;
					this.SendPropertyChanged("task_desc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_task_type", DbType="TinyInt NOT NULL")]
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
					this.SendPropertyChanging();
					this._task_type = value;
					this.SendPropertyChanged("task_type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_error_on_last_run", DbType="Bit")]
		public System.Nullable<bool> error_on_last_run
		{
			get
			{
				return this._error_on_last_run;
			}
			set
			{
				if ((this._error_on_last_run != value))
				{
					this.SendPropertyChanging();
					this._error_on_last_run = value;
					this.SendPropertyChanged("error_on_last_run");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="schedule_integration", Storage="_integrations", ThisKey="schedule_id", OtherKey="schedule_id")]
		public EntitySet<integration> integrations
		{
			get
			{
				return this._integrations;
			}
			set
			{
				// Assign keeps this EntitySet instance, with its attach and detach callbacks, and
				// loads the given items into it instead of replacing the set.
				this._integrations.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="schedule_postbox", Storage="_postboxes", ThisKey="schedule_id", OtherKey="schedule_id")]
		public EntitySet<postbox> postboxes
		{
			get
			{
				return this._postboxes;
			}
			set
			{
				// Same as integrations: the existing set and its callbacks are kept.
				this._postboxes.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		public schedule()
		{
			// Without these callbacks, adding or removing a child would not update that child's
			// schedule reference, leaving the two sides out of step.
			this._integrations = new EntitySet<integration>(new Action<integration>(this.attach_integrations), new Action<integration>(this.detach_integrations));
			this._postboxes = new EntitySet<postbox>(new Action<postbox>(this.attach_postboxes), new Action<postbox>(this.detach_postboxes));
		}

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// One shared argument object with an empty name is reused for every change notice,
				// so no allocation happens per call.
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

		/// <summary>
		/// Runs when an integration is added to integrations; PropertyChanging is raised first so
		/// change tracking records this schedule before the child is pointed at it.
		/// </summary>
		private void attach_integrations(integration entity)
		{
			this.SendPropertyChanging();
			entity.schedule = this;
		}
		
		private void detach_integrations(integration entity)
		{
			this.SendPropertyChanging();
			// Removing an integration from the set clears its schedule reference.
			entity.schedule = null;
		}

		private void attach_postboxes(postbox entity)
		{
			this.SendPropertyChanging();
			// Same pattern for postboxes: adding one points its schedule reference at this row.
			entity.schedule = this;
		}
		
		private void detach_postboxes(postbox entity)
		{
			this.SendPropertyChanging();
			// Removing a postbox from the set clears its schedule reference.
			entity.schedule = null;
		}
    }
}
