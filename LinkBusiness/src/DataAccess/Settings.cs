/*
 * Maps one row of the dbo.setting table to an object that LINQ to SQL can load, track and save.
 * Each column has a private field named in its ColumnAttribute's Storage argument and a property
 * whose setter always runs the same order: return if the value is unchanged, call the partial
 * Changing hook, raise PropertyChanging, store the value, raise PropertyChanged, then call the
 * partial Changed hook. PropertyChanging is raised before the field is overwritten, so a change
 * tracker subscribed to it can record the old value first. The partial hooks let another part of
 * the class react to changes without editing these setters.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.setting")]
	public partial class setting : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Definitions

		/// <summary>
		/// Holds 0 on a new object unless assigned; after an insert, AutoSync.OnInsert copies the
		/// database-generated identity value into this field.
		/// </summary>
		private int _setting_id;
		private string _serialkey;
		private string _her_registry_url;
		/// <summary>
		/// The cleanup columns are nullable, so null (SQL NULL) and 0 are different states and stay
		/// distinct when they are saved and reloaded.
		/// </summary>
		private System.Nullable<int> _cleanup_days_duplicate;
		private System.Nullable<int> _cleanup_days_ok;
		private System.Nullable<int> _cleanup_days_all;
		private System.Nullable<int> _cleanup_days_deleted;
		/// <summary>
		/// Because the type is int, the threshold can hold at most 2,147,483,647 bytes; null stands
		/// for a NULL column.
		/// </summary>
		private System.Nullable<int> _disk_store_treshold_bytes;
		private string _disk_store_directory;
		/// <summary>
		/// Has three states: null, true and false. Callers must decide what null means for them.
		/// </summary>
		private System.Nullable<bool> _disable_accesslog_popup;

		#endregion

		#region Extensions

		/// <summary>
		/// A call to a partial hook that no part of the class implements is removed, so setters pay
		/// nothing for unused hooks. OnCreated is called last in the constructor.
		/// </summary>
		partial void OnCreated();
		partial void Onsetting_idChanging(int value);
		partial void Onsetting_idChanged();
		partial void OnserialkeyChanging(string value);
		partial void OnserialkeyChanged();
		partial void Onher_registry_urlChanging(string value);
		partial void Onher_registry_urlChanged();
		partial void Oncleanup_days_duplicateChanging(System.Nullable<int> value);
		partial void Oncleanup_days_duplicateChanged();
		partial void Oncleanup_days_okChanging(System.Nullable<int> value);
		partial void Oncleanup_days_okChanged();
		partial void Oncleanup_days_allChanging(System.Nullable<int> value);
		partial void Oncleanup_days_allChanged();
		partial void Oncleanup_days_deletedChanging(System.Nullable<int> value);
		partial void Oncleanup_days_deletedChanged();
		partial void Ondisk_store_treshold_bytesChanging(System.Nullable<int> value);
		partial void Ondisk_store_treshold_bytesChanged();
		partial void Ondisk_store_directoryChanging(string value);
		partial void Ondisk_store_directoryChanged();
		partial void Ondisable_accesslog_popupChanging(System.Nullable<bool> value);
		partial void Ondisable_accesslog_popupChanged();

		#endregion

		#region Constructors

		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to materialize rows; OnCreated is the
		/// only work it does.
		/// </summary>
		public setting()
		{
			OnCreated();
		}

		#endregion

		#region UL-setters and getters

		#endregion

		#region Columns

		/// <summary>
		/// Because Storage names the field, LINQ to SQL reads and writes _setting_id directly when
		/// loading and syncing, so no change events fire then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_setting_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int setting_id
		{
			get
			{
				return this._setting_id;
			}
			set
			{
				// An equal value returns early, so assigning the current value raises no events
				// and does not mark the row as changed.
				if ((this._setting_id != value))
				{
					this.Onsetting_idChanging(value);
					// Must come before the assignment; a tracker that snapshots on
					// PropertyChanging would otherwise capture the new value as the original.
					this.SendPropertyChanging();
					this._setting_id = value;
					this.SendPropertyChanged("setting_id");
					this.Onsetting_idChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX) puts no fixed length limit on the key text; null maps to a NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serialkey", DbType="NVarChar(MAX)")]
		public string serialkey
		{
			get
			{
				return this._serialkey;
			}
			set
			{
				if ((this._serialkey != value))
				{
					this.OnserialkeyChanging(value);
					this.SendPropertyChanging();
					this._serialkey = value;
					this.SendPropertyChanged("serialkey");
					this.OnserialkeyChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_her_registry_url", DbType="NVarChar(MAX)")]
		public string her_registry_url
		{
			get
			{
				return this._her_registry_url;
			}
			set
			{
				if ((this._her_registry_url != value))
				{
					this.Onher_registry_urlChanging(value);
					this.SendPropertyChanging();
					this._her_registry_url = value;
					this.SendPropertyChanged("her_registry_url");
					this.Onher_registry_urlChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cleanup_days_duplicate", DbType="Int")]
		public System.Nullable<int> cleanup_days_duplicate
		{
			get
			{
				return this._cleanup_days_duplicate;
			}
			set
			{
				// The lifted != on Nullable<int> treats null and null as equal, so no events are
				// raised; null to 7, or 7 to 8, counts as a change.
				if ((this._cleanup_days_duplicate != value))
				{
					this.Oncleanup_days_duplicateChanging(value);
					this.SendPropertyChanging();
					this._cleanup_days_duplicate = value;
					this.SendPropertyChanged("cleanup_days_duplicate");
					this.Oncleanup_days_duplicateChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cleanup_days_ok", DbType="Int")]
		public System.Nullable<int> cleanup_days_ok
		{
			get
			{
				return this._cleanup_days_ok;
			}
			set
			{
				if ((this._cleanup_days_ok != value))
				{
					this.Oncleanup_days_okChanging(value);
					this.SendPropertyChanging();
					this._cleanup_days_ok = value;
					this.SendPropertyChanged("cleanup_days_ok");
					this.Oncleanup_days_okChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cleanup_days_all", DbType="Int")]
		public System.Nullable<int> cleanup_days_all
		{
			get
			{
				return this._cleanup_days_all;
			}
			set
			{
				if ((this._cleanup_days_all != value))
				{
					this.Oncleanup_days_allChanging(value);
					this.SendPropertyChanging();
					this._cleanup_days_all = value;
					this.SendPropertyChanged("cleanup_days_all");
					this.Oncleanup_days_allChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cleanup_days_deleted", DbType="Int")]
		public System.Nullable<int> cleanup_days_deleted
		{
			get
			{
				return this._cleanup_days_deleted;
			}
			set
			{
				if ((this._cleanup_days_deleted != value))
				{
					this.Oncleanup_days_deletedChanging(value);
					this.SendPropertyChanging();
					this._cleanup_days_deleted = value;
					this.SendPropertyChanged("cleanup_days_deleted");
					this.Oncleanup_days_deletedChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_disk_store_treshold_bytes", DbType="Int")]
		public System.Nullable<int> disk_store_treshold_bytes
		{
			get
			{
				return this._disk_store_treshold_bytes;
			}
			set
			{
				if ((this._disk_store_treshold_bytes != value))
				{
					this.Ondisk_store_treshold_bytesChanging(value);
					this.SendPropertyChanging();
					this._disk_store_treshold_bytes = value;
					this.SendPropertyChanged("disk_store_treshold_bytes");
					this.Ondisk_store_treshold_bytesChanged();
				}
			}
		}

		/// <summary>
		/// The column is NVarChar(1024), so the database holds at most 1024 characters here; the
		/// property itself does not check the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_disk_store_directory", DbType="NVarChar(1024)")]
		public string disk_store_directory
		{
			get
			{
				return this._disk_store_directory;
			}
			set
			{
				if ((this._disk_store_directory != value))
				{
					this.Ondisk_store_directoryChanging(value);
					this.SendPropertyChanging();
					this._disk_store_directory = value;
					this.SendPropertyChanged("disk_store_directory");
					this.Ondisk_store_directoryChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_disable_accesslog_popup", DbType="Bit")]
		public System.Nullable<bool> disable_accesslog_popup
		{
			get
			{
				return this._disable_accesslog_popup;
			}
			set
			{
				// The lifted bool comparison treats null to false as a change, even though both
				// read as "not true".
				if ((this._disable_accesslog_popup != value))
				{
					this.Ondisable_accesslog_popupChanging(value);
					this.SendPropertyChanging();
					this._disable_accesslog_popup = value;
					this.SendPropertyChanged("disable_accesslog_popup");
					this.Ondisable_accesslog_popupChanged();
				}
			}
		}

		#endregion

		#region Revlations

		/// <summary>
		/// Handlers of PropertyChanging get no property name (see emptyChangingEventArgs); handlers
		/// of PropertyChanged get the name of the column property.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Methods and properties

		/// <summary>
		/// With no subscriber the method does nothing. Every setter passes the same shared,
		/// name-less args object.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new args object on each call, carrying the name the setter passes, for example
		/// "cleanup_days_ok".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #endregion

        #region Static helper stuff

        /// <summary>
        /// A single instance with an empty name is reused for every PropertyChanging raised by any
        /// setting object, so a change allocates nothing; subscribers learn only that something on
        /// the object is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(String.Empty);
        #endregion
    }
}
