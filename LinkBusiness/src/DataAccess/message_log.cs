/*
 * Maps one row of dbo.message_log, a timestamped text entry that may be flagged as an error, to a
 * LINQ to SQL entity owned by a message_process. It uses the same pattern as the other entities:
 * each setter runs only on a real change and raises change events around the store, and the
 * message_process association keeps message_process_id and the parent's message_logs collection in
 * step. populateFromUL copies the text, time and error flag in from a ULMessageLog, and
 * populateToUL copies them back out.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log")]
	public partial class message_log : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_log, ULMessageLog>
	{
		
		/// <summary>
		/// This shared instance is sent for every changing notification; its empty name does not
		/// identify the property that is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_log_id;
		
		private int _message_process_id;
		
		private System.DateTime _created_time;
		
		private string _log_text;
		
		private bool _is_error_entry;
		
		/// <summary>
		/// Holds the owning message_process, loaded on first read or set by assignment; once it
		/// holds a value, message_process_id cannot be set directly.
		/// </summary>
		private EntityRef<message_process> _message_process;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_idChanging(int value);
    partial void Onmessage_log_idChanged();
    partial void Onmessage_process_idChanging(int value);
    partial void Onmessage_process_idChanged();
    partial void Oncreated_timeChanging(System.DateTime value);
    partial void Oncreated_timeChanged();
    partial void Onlog_textChanging(string value);
    partial void Onlog_textChanged();
    partial void Onis_error_entryChanging(bool value);
    partial void Onis_error_entryChanged();
    #endregion
		
		public message_log()
		{
			this._message_process = default(EntityRef<message_process>);
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity key, and AutoSync.OnInsert copies it back into the
		/// field after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_id
		{
			get
			{
				return this._message_log_id;
			}
			set
			{
				if ((this._message_log_id != value))
				{
					this.Onmessage_log_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_id = value;
					this.SendPropertyChanged("message_log_id");
					this.Onmessage_log_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_process_id", DbType="Int NOT NULL")]
		public int message_process_id
		{
			get
			{
				return this._message_process_id;
			}
			set
			{
				if ((this._message_process_id != value))
				{
					// This throws ForeignKeyReferenceAlreadyHasValueException when a parent is
					// already loaded or assigned; relink the entry through the message_process
					// property instead.
					if (this._message_process.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_process_idChanging(value);
					this.SendPropertyChanging();
					this._message_process_id = value;
					this.SendPropertyChanged("message_process_id");
					this.Onmessage_process_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_created_time", DbType="DateTime NOT NULL")]
		public System.DateTime created_time
		{
			get
			{
				return this._created_time;
			}
			set
			{
				if ((this._created_time != value))
				{
					this.Oncreated_timeChanging(value);
					this.SendPropertyChanging();
					this._created_time = value;
					this.SendPropertyChanged("created_time");
					this.Oncreated_timeChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NVarChar(MAX) and allows null. UpdateCheck.Never leaves it out of the
		/// optimistic concurrency comparison when a changed row is updated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_log_text", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string log_text
		{
			get
			{
				return this._log_text;
			}
			set
			{
				// Strings compare by value here, so assigning equal text raises no events.
				if ((this._log_text != value))
				{
					this.Onlog_textChanging(value);
					this.SendPropertyChanging();
					this._log_text = value;
					this.SendPropertyChanged("log_text");
					this.Onlog_textChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_error_entry", DbType="Bit NOT NULL")]
		public bool is_error_entry
		{
			get
			{
				return this._is_error_entry;
			}
			set
			{
				if ((this._is_error_entry != value))
				{
					this.Onis_error_entryChanging(value);
					this.SendPropertyChanging();
					this._is_error_entry = value;
					this.SendPropertyChanged("is_error_entry");
					this.Onis_error_entryChanged();
				}
			}
		}
		
		/// <summary>
		/// Because DeleteOnNull is true, setting message_process to null marks this log row for
		/// deletion at submit time.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_process_message_log", Storage="_message_process", ThisKey="message_process_id", OtherKey="message_process_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_process message_process
		{
			get
			{
				return this._message_process.Entity;
			}
			set
			{
				message_process previousValue = this._message_process.Entity;
				// The unloaded test lets the first assignment through even when it equals the
				// current empty value.
				if (((previousValue != value) 
							|| (this._message_process.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The back-reference is cleared before the old parent's message_logs drops
						// this entry.
						this._message_process.Entity = null;
						previousValue.message_logs.Remove(this);
					}
					this._message_process.Entity = value;
					if ((value != null))
					{
						value.message_logs.Add(this);
						// For example, a parent with message_process_id 7 writes 7 straight into
						// the field, skipping the key setter and its hooks.
						this._message_process_id = value.message_process_id;
					}
					else
					{
						// Without a parent, the key resets to 0.
						this._message_process_id = default(int);
					}
					this.SendPropertyChanged("message_process");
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

		/// <summary>
		/// The link to a message_process is not set here; the caller must assign message_process or
		/// message_process_id before the row can be inserted with a valid key.
		/// </summary>
		public void populateFromUL(ULMessageLog ms)
		{
			created_time = ms.CreatedTime;
			log_text = ms.LogText;
			is_error_entry = ms.IsErrorEntry;
		}

		public void populateToUL(ULMessageLog ms)
		{
			ms.CreatedTime = created_time;
			// A log row has no separate modification time, so created_time also fills
			// LastModified.
			ms.LastModified = created_time;
			ms.LogText = log_text;
			ms.IsErrorEntry = is_error_entry;
		}
	}
}
