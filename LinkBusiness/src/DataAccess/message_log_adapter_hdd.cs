/*
 * Maps the dbo.message_log_adapter_hdd table, a child row holding the file-system settings that
 * populateFromUL writes for the Hdd protocol. The settings are a directory, a flag with an
 * optional override message type, a file name and a nullable creation time. Its
 * message_log_adapter reference and the parent's hdds set keep each other in step, and the
 * reference setter copies the parent's key into message_log_adapter_id.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using Galbemex.Samhandling.Link.LinkBusiness.Classes;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_adapter_hdd")]
	public partial class message_log_adapter_hdd : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared args object with an empty property name, reused for every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_log_adapter_hdd_id;
		
		private int _message_log_adapter_id;
		
		private string _directory;
		
		/// <summary>
		/// Bit NOT NULL, so it is always stored as true or false, while override_message_type may
		/// stay null.
		/// </summary>
		private bool _is_override_message_type;
		
		private string _override_message_type;
		
		private string _file_fname;
		
		/// <summary>
		/// Nullable so that a missing creation time is stored as a database NULL rather than a
		/// default date.
		/// </summary>
		private System.Nullable<System.DateTime> _file_created_time;
		
		private EntityRef<message_log_adapter> _message_log_adapter;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_adapter_hdd_idChanging(int value);
    partial void Onmessage_log_adapter_hdd_idChanged();
    partial void Onmessage_log_adapter_idChanging(int value);
    partial void Onmessage_log_adapter_idChanged();
    partial void OndirectoryChanging(string value);
    partial void OndirectoryChanged();
    partial void Onis_override_message_typeChanging(bool value);
    partial void Onis_override_message_typeChanged();
    partial void Onoverride_message_typeChanging(string value);
    partial void Onoverride_message_typeChanged();
    partial void Onfile_fnameChanging(string value);
    partial void Onfile_fnameChanged();
    partial void Onfile_created_timeChanging(System.Nullable<System.DateTime> value);
    partial void Onfile_created_timeChanged();
    #endregion
		
		/// <summary>
		/// Starts with no parent, so HasLoadedOrAssignedValue is false and the foreign key can be
		/// set directly until a parent is assigned.
		/// </summary>
		public message_log_adapter_hdd()
		{
			this._message_log_adapter = default(EntityRef<message_log_adapter>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key created by the database and read back after insert through
		/// AutoSync.OnInsert; it is 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_adapter_hdd_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_adapter_hdd_id
		{
			get
			{
				return this._message_log_adapter_hdd_id;
			}
			set
			{
				if ((this._message_log_adapter_hdd_id != value))
				{
					this.Onmessage_log_adapter_hdd_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_adapter_hdd_id = value;
					this.SendPropertyChanged("message_log_adapter_hdd_id");
					this.Onmessage_log_adapter_hdd_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_adapter_id", DbType="Int NOT NULL")]
		public int message_log_adapter_id
		{
			get
			{
				return this._message_log_adapter_id;
			}
			set
			{
				if ((this._message_log_adapter_id != value))
				{
					// With a parent loaded or assigned, changing the key directly throws; reassign
					// message_log_adapter instead.
					if (this._message_log_adapter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_log_adapter_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_adapter_id = value;
					this.SendPropertyChanged("message_log_adapter_id");
					this.Onmessage_log_adapter_idChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(1024) column; the value is copied as is from ULAdapterSatelliteHdd.Directory.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_directory", DbType="NVarChar(1024)")]
		public string directory
		{
			get
			{
				return this._directory;
			}
			set
			{
				if ((this._directory != value))
				{
					this.OndirectoryChanging(value);
					this.SendPropertyChanging();
					this._directory = value;
					this.SendPropertyChanged("directory");
					this.OndirectoryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_override_message_type", DbType="Bit NOT NULL")]
		public bool is_override_message_type
		{
			get
			{
				return this._is_override_message_type;
			}
			set
			{
				if ((this._is_override_message_type != value))
				{
					this.Onis_override_message_typeChanging(value);
					this.SendPropertyChanging();
					this._is_override_message_type = value;
					this.SendPropertyChanged("is_override_message_type");
					this.Onis_override_message_typeChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(255) column that accepts null; populateFromUL fills it whether or not
		/// is_override_message_type is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_override_message_type", DbType="NVarChar(255)")]
		public string override_message_type
		{
			get
			{
				return this._override_message_type;
			}
			set
			{
				if ((this._override_message_type != value))
				{
					this.Onoverride_message_typeChanging(value);
					this.SendPropertyChanging();
					this._override_message_type = value;
					this.SendPropertyChanged("override_message_type");
					this.Onoverride_message_typeChanged();
				}
			}
		}
		
		/// <summary>
		/// Stores the satellite's FileName; populateToUL maps it back to FileName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_file_fname", DbType="NVarChar(1024)")]
		public string file_fname
		{
			get
			{
				return this._file_fname;
			}
			set
			{
				if ((this._file_fname != value))
				{
					this.Onfile_fnameChanging(value);
					this.SendPropertyChanging();
					this._file_fname = value;
					this.SendPropertyChanged("file_fname");
					this.Onfile_fnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_file_created_time", DbType="DateTime")]
		public System.Nullable<System.DateTime> file_created_time
		{
			get
			{
				return this._file_created_time;
			}
			set
			{
				// Lifted comparison on Nullable<DateTime>: null to null counts as no change, and
				// null to a value counts as a change.
				if ((this._file_created_time != value))
				{
					this.Onfile_created_timeChanging(value);
					this.SendPropertyChanging();
					this._file_created_time = value;
					this.SendPropertyChanged("file_created_time");
					this.Onfile_created_timeChanged();
				}
			}
		}
		
		/// <summary>
		/// Clearing this reference marks the row for deletion on submit because of DeleteOnNull.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_adapter_message_log_adapter_hdd", Storage="_message_log_adapter", ThisKey="message_log_adapter_id", OtherKey="message_log_adapter_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_log_adapter message_log_adapter
		{
			get
			{
				return this._message_log_adapter.Entity;
			}
			set
			{
				message_log_adapter previousValue = this._message_log_adapter.Entity;
				// Also runs when no parent was ever loaded or assigned, so assigning null to a
				// fresh row still sets the key to 0.
				if (((previousValue != value) 
							|| (this._message_log_adapter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so the parent set's detach
						// callback finds the link already broken.
						this._message_log_adapter.Entity = null;
						previousValue.message_log_adapter_hdds.Remove(this);
					}
					this._message_log_adapter.Entity = value;
					if ((value != null))
					{
						value.message_log_adapter_hdds.Add(this);
						// Copies the parent's key; if the parent is not yet inserted this is 0
						// until the context fills it in on submit.
						this._message_log_adapter_id = value.message_log_adapter_id;
					}
					else
					{
						this._message_log_adapter_id = default(int);
					}
					this.SendPropertyChanged("message_log_adapter");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each write so the change tracker can capture original values; nothing is
		/// raised without subscribers.
		/// </summary>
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
