/*
 * Maps one row of dbo.message_info_transport, the retry and delivery state for a message_info row,
 * to a LINQ to SQL entity. Each column property changes its field only when the new value differs,
 * and it raises PropertyChanging before the store and PropertyChanged after it, so the DataContext
 * can track the edit. The message_info association keeps the foreign key field and the parent's
 * message_info_transports collection in step. populateFromUL copies the retry settings in from a
 * ULMessageInfoTransport. populateToUL copies them back out, after the linked message_info has
 * filled in its own part.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_transport")]
	public partial class message_info_transport : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_info_transport, ULMessageInfoTransport>
	{
		
		/// <summary>
		/// Every changing notification sends this one shared instance, with an empty property name,
		/// so listeners learn only that the object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_transport_id;
		
		private int _message_info_id;
		
		private int _max_number_retries;
		
		private int _counter_retries;
		
		private int _retry_wait_time_seconds;
		
		private byte _receipt_type;
		
		private bool _is_transport_done;
		
		private System.Nullable<System.DateTime> _date_last_resent;
		
		private System.Nullable<System.DateTime> _date_processing_paused_until;
		
		/// <summary>
		/// Holds the parent message_info, loaded on first read of the message_info property or set
		/// by assignment; HasLoadedOrAssignedValue tells which keys may still be edited directly.
		/// </summary>
		private EntityRef<message_info> _message_info;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These partial hooks have no body here; if no other part of the class implements them, the
    /// compiler drops their calls.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_info_transport_idChanging(int value);
    partial void Onmessage_info_transport_idChanged();
    partial void Onmessage_info_idChanging(int value);
    partial void Onmessage_info_idChanged();
    partial void Onmax_number_retriesChanging(int value);
    partial void Onmax_number_retriesChanged();
    partial void Oncounter_retriesChanging(int value);
    partial void Oncounter_retriesChanged();
    partial void Onretry_wait_time_secondsChanging(int value);
    partial void Onretry_wait_time_secondsChanged();
    partial void Onreceipt_typeChanging(byte value);
    partial void Onreceipt_typeChanged();
    partial void Onis_transport_doneChanging(bool value);
    partial void Onis_transport_doneChanged();
    partial void Ondate_last_resentChanging(System.Nullable<System.DateTime> value);
    partial void Ondate_last_resentChanged();
    partial void Ondate_processing_paused_untilChanging(System.Nullable<System.DateTime> value);
    partial void Ondate_processing_paused_untilChanged();
    #endregion
		
		public message_info_transport()
		{
			// An empty reference means no parent is loaded or assigned yet, so message_info_id can
			// still be set directly on a new object.
			this._message_info = default(EntityRef<message_info>);
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity key, and AutoSync.OnInsert copies it back into the
		/// field after the insert; until then it keeps its default of 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_transport_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_transport_id
		{
			get
			{
				return this._message_info_transport_id;
			}
			set
			{
				// Assigning the current value raises no events and calls no hooks, so the row is
				// not recorded as changed.
				if ((this._message_info_transport_id != value))
				{
					this.Onmessage_info_transport_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_transport_id = value;
					this.SendPropertyChanged("message_info_transport_id");
					this.Onmessage_info_transport_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_id", DbType="Int NOT NULL")]
		public int message_info_id
		{
			get
			{
				return this._message_info_id;
			}
			set
			{
				if ((this._message_info_id != value))
				{
					// Once a parent entity is loaded or assigned, the raw key can no longer
					// diverge from it; change the link through the message_info property instead.
					if (this._message_info.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_info_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_id = value;
					this.SendPropertyChanged("message_info_id");
					this.Onmessage_info_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_max_number_retries", DbType="Int NOT NULL")]
		public int max_number_retries
		{
			get
			{
				return this._max_number_retries;
			}
			set
			{
				if ((this._max_number_retries != value))
				{
					this.Onmax_number_retriesChanging(value);
					this.SendPropertyChanging();
					this._max_number_retries = value;
					this.SendPropertyChanged("max_number_retries");
					this.Onmax_number_retriesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_counter_retries", DbType="Int NOT NULL")]
		public int counter_retries
		{
			get
			{
				return this._counter_retries;
			}
			set
			{
				if ((this._counter_retries != value))
				{
					this.Oncounter_retriesChanging(value);
					this.SendPropertyChanging();
					this._counter_retries = value;
					this.SendPropertyChanged("counter_retries");
					this.Oncounter_retriesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_retry_wait_time_seconds", DbType="Int NOT NULL")]
		public int retry_wait_time_seconds
		{
			get
			{
				return this._retry_wait_time_seconds;
			}
			set
			{
				if ((this._retry_wait_time_seconds != value))
				{
					this.Onretry_wait_time_secondsChanging(value);
					this.SendPropertyChanging();
					this._retry_wait_time_seconds = value;
					this.SendPropertyChanged("retry_wait_time_seconds");
					this.Onretry_wait_time_secondsChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as a TinyInt byte; the populate methods convert it to and from
		/// enumMessageReceiptType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_type", DbType="TinyInt NOT NULL")]
		public byte receipt_type
		{
			get
			{
				return this._receipt_type;
			}
			set
			{
				if ((this._receipt_type != value))
				{
					this.Onreceipt_typeChanging(value);
					this.SendPropertyChanging();
					this._receipt_type = value;
					this.SendPropertyChanged("receipt_type");
					this.Onreceipt_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_transport_done", DbType="Bit NOT NULL")]
		public bool is_transport_done
		{
			get
			{
				return this._is_transport_done;
			}
			set
			{
				if ((this._is_transport_done != value))
				{
					this.Onis_transport_doneChanging(value);
					this.SendPropertyChanging();
					this._is_transport_done = value;
					this.SendPropertyChanged("is_transport_done");
					this.Onis_transport_doneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_last_resent", DbType="DateTime")]
		public System.Nullable<System.DateTime> date_last_resent
		{
			get
			{
				return this._date_last_resent;
			}
			set
			{
				// The comparison on Nullable values treats null against a date as a change and
				// null against null as no change.
				if ((this._date_last_resent != value))
				{
					this.Ondate_last_resentChanging(value);
					this.SendPropertyChanging();
					this._date_last_resent = value;
					this.SendPropertyChanged("date_last_resent");
					this.Ondate_last_resentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_processing_paused_until", DbType="DateTime")]
		public System.Nullable<System.DateTime> date_processing_paused_until
		{
			get
			{
				return this._date_processing_paused_until;
			}
			set
			{
				if ((this._date_processing_paused_until != value))
				{
					this.Ondate_processing_paused_untilChanging(value);
					this.SendPropertyChanging();
					this._date_processing_paused_until = value;
					this.SendPropertyChanged("date_processing_paused_until");
					this.Ondate_processing_paused_untilChanged();
				}
			}
		}
		
		/// <summary>
		/// Because DeleteOnNull is true, setting message_info to null marks this row for deletion
		/// at submit time rather than leaving it without a parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_transport", Storage="_message_info", ThisKey="message_info_id", OtherKey="message_info_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info message_info
		{
			get
			{
				return this._message_info.Entity;
			}
			set
			{
				message_info previousValue = this._message_info.Entity;
				// The second test lets the first assignment through even when the value equals the
				// current empty one, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._message_info.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection drops this
						// object, so during that removal this object no longer points back at the
						// old parent.
						this._message_info.Entity = null;
						previousValue.message_info_transports.Remove(this);
					}
					this._message_info.Entity = value;
					if ((value != null))
					{
						value.message_info_transports.Add(this);
						// For example, a parent with message_info_id 42 sets the field to 42
						// directly, which bypasses the message_info_id setter, its guard and its
						// hooks.
						this._message_info_id = value.message_info_id;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._message_info_id = default(int);
					}
					this.SendPropertyChanged("message_info");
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
		/// Only the retry count, limit and wait, receipt type, done flag and last-resent date are
		/// copied; the keys, the parent link and date_processing_paused_until keep their values.
		/// Each assignment goes through its setter, so values that are already equal raise no
		/// notifications.
		/// </summary>
		public void populateFromUL(ULMessageInfoTransport ms)
		{
			max_number_retries = ms.MaxNumberRetries;
			counter_retries = ms.CounterRetries;
			retry_wait_time_seconds = ms.RetryWaitTimeSeconds;
			receipt_type = EnumSerializer<enumMessageReceiptType>.convertEnum(ms.ReceiptType);
			is_transport_done = ms.IsTransportDone;
			date_last_resent = ms.DateLastSent;
		}

		/// <summary>
		/// Reading message_info may load the parent row. The parent writes first, so if it sets any
		/// property that the lines below also write, the transport's value is the one that remains.
		/// Without a parent, only the transport fields are filled in.
		/// </summary>
		public void populateToUL(ULMessageInfoTransport ms)
		{
			if (this.message_info != null)
				this.message_info.populateToUL(ms);
			ms.MaxNumberRetries = max_number_retries;
			ms.CounterRetries = counter_retries;
			ms.RetryWaitTimeSeconds = retry_wait_time_seconds;
			ms.ReceiptType = EnumSerializer<enumMessageReceiptType>.convertEnum(receipt_type);
			ms.IsTransportDone = is_transport_done;
			// DateLastSent is copied back from date_last_resent, the same pair used when reading
			// in.
			ms.DateLastSent = date_last_resent;
		}
	}
}
