/*
 * Maps one row of dbo.message for LINQ to SQL and adds the message's own operations on top of the
 * mapping. A message belongs to one message_master, may point to a parent message through
 * parent_message_id, and lists its children in messages. It owns message_info rows, each typed by
 * an enumMessageInfoSatelliteType and holding its satellite rows in one child collection.
 * AddSatellite writes those info rows, and the reader methods return rows from the newest
 * non-deleted info of a type. ClearExceptLocked and MarkDeletedTree mark rows deleted rather than
 * remove them, and populateFromUL and populateToUL copy state to and from a ULMessage.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message")]
	public partial class message : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message, ULMessage>
	{
		
		/// <summary>
		/// Shared arguments for every PropertyChanging raise; they carry no property name, so one
		/// instance serves all.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_id;
		
		private int _message_master_id;
		
		/// <summary>
		/// Null for a message with no parent. When set, it is the message_id of the row that
		/// message1 returns and whose messages set lists this message.
		/// </summary>
		private System.Nullable<int> _parent_message_id;
		
		/// <summary>
		/// TinyInt NOT NULL, so stages fit in 0 to 255. next_process_stage is written from
		/// enumProcessStage through EnumSerializer in populateFromUL.
		/// </summary>
		private byte _first_process_stage;
		
		private byte _next_process_stage;
		
		private System.DateTime _created_time;
		
		private System.DateTime _last_modified;
		
		private System.DateTime _date_next_process_stage_changed;
		
		/// <summary>
		/// Null when processing is not paused; copied unchanged to the ULMessage in populateToUL.
		/// </summary>
		private System.Nullable<System.DateTime> _date_processing_paused_until;
		
		private System.Nullable<System.DateTime> _date_sent;
		
		private bool _is_attention_needed;
		
		private bool _is_deleted;
		
		private bool _is_error_occured;
		
		private bool _is_incoming_message;
		
		private bool _is_outgoing_message;
		
		private byte _cache_status;
		
		private string _cache_to;
		
		/// <summary>
		/// Children: the messages whose parent_message_id equals this message_id.
		/// </summary>
		private EntitySet<message> _messages;
		
		private EntitySet<message_info> _message_infos;
		
		private EntitySet<message_has_message_store> _message_has_message_stores;
		
		private EntityRef<message_master> _message_master;
		
		/// <summary>
		/// The parent message, the other end of the same message_message association as _messages.
		/// </summary>
		private EntityRef<message> _message1;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// LINQ to SQL calls OnLoaded after reading a row and OnValidate during SubmitChanges. The
    /// other hooks wrap each column setter, and any without an implementation do nothing.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_idChanging(int value);
    partial void Onmessage_idChanged();
    partial void Onmessage_master_idChanging(int value);
    partial void Onmessage_master_idChanged();
    partial void Onparent_message_idChanging(System.Nullable<int> value);
    partial void Onparent_message_idChanged();
    partial void Onfirst_process_stageChanging(byte value);
    partial void Onfirst_process_stageChanged();
    partial void Onnext_process_stageChanging(byte value);
    partial void Onnext_process_stageChanged();
    partial void Oncreated_timeChanging(System.DateTime value);
    partial void Oncreated_timeChanged();
    partial void Onlast_modifiedChanging(System.DateTime value);
    partial void Onlast_modifiedChanged();
    partial void Ondate_next_process_stage_changedChanging(System.DateTime value);
    partial void Ondate_next_process_stage_changedChanged();
    partial void Ondate_processing_paused_untilChanging(System.Nullable<System.DateTime> value);
    partial void Ondate_processing_paused_untilChanged();
    partial void Ondate_sentChanging(System.Nullable<System.DateTime> value);
    partial void Ondate_sentChanged();
    partial void Onis_attention_neededChanging(bool value);
    partial void Onis_attention_neededChanged();
    partial void Onis_deletedChanging(bool value);
    partial void Onis_deletedChanged();
    partial void Onis_error_occuredChanging(bool value);
    partial void Onis_error_occuredChanged();
    partial void Onis_incoming_messageChanging(bool value);
    partial void Onis_incoming_messageChanged();
    partial void Onis_outgoing_messageChanging(bool value);
    partial void Onis_outgoing_messageChanged();
    partial void Oncache_statusChanging(byte value);
    partial void Oncache_statusChanged();
    partial void Oncache_toChanging(string value);
    partial void Oncache_toChanged();
    #endregion
		
		public message()
		{
			// Each set gets attach and detach callbacks, so adding or removing an entity also
			// points that entity's reference at this message or clears it.
			this._messages = new EntitySet<message>(new Action<message>(this.attach_messages), new Action<message>(this.detach_messages));
			this._message_infos = new EntitySet<message_info>(new Action<message_info>(this.attach_message_infos), new Action<message_info>(this.detach_message_infos));
			this._message_has_message_stores = new EntitySet<message_has_message_store>(new Action<message_has_message_store>(this.attach_message_has_message_stores), new Action<message_has_message_store>(this.detach_message_has_message_stores));
			this._message_master = default(EntityRef<message_master>);
			this._message1 = default(EntityRef<message>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key generated by the database. It is 0 on a new message and is read back after
		/// the insert because of AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_id
		{
			get
			{
				return this._message_id;
			}
			set
			{
				if ((this._message_id != value))
				{
					// Hook and PropertyChanging come before the write, so a listener can still
					// read the old value; PropertyChanged and the second hook come after it.
					this.Onmessage_idChanging(value);
					this.SendPropertyChanging();
					this._message_id = value;
					this.SendPropertyChanged("message_id");
					this.Onmessage_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_master_id", DbType="Int NOT NULL")]
		public int message_master_id
		{
			get
			{
				return this._message_master_id;
			}
			set
			{
				if ((this._message_master_id != value))
				{
					// The key is locked to the message_master reference. For example, after
					// reading message_master on a fetched row, setting message_master_id to
					// another number throws ForeignKeyReferenceAlreadyHasValueException, so moving
					// the message means assigning message_master.
					if (this._message_master.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_master_idChanging(value);
					this.SendPropertyChanging();
					this._message_master_id = value;
					this.SendPropertyChanged("message_master_id");
					this.Onmessage_master_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parent_message_id", DbType="Int")]
		public System.Nullable<int> parent_message_id
		{
			get
			{
				return this._parent_message_id;
			}
			set
			{
				// Lifted comparison on int?: null against null counts as equal, and null against 3
				// counts as a change.
				if ((this._parent_message_id != value))
				{
					// Guarded by the parent reference message1, not by message_master.
					if (this._message1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onparent_message_idChanging(value);
					this.SendPropertyChanging();
					this._parent_message_id = value;
					this.SendPropertyChanged("parent_message_id");
					this.Onparent_message_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_first_process_stage", DbType="TinyInt NOT NULL")]
		public byte first_process_stage
		{
			get
			{
				return this._first_process_stage;
			}
			set
			{
				if ((this._first_process_stage != value))
				{
					this.Onfirst_process_stageChanging(value);
					this.SendPropertyChanging();
					this._first_process_stage = value;
					this.SendPropertyChanged("first_process_stage");
					this.Onfirst_process_stageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_next_process_stage", DbType="TinyInt NOT NULL")]
		public byte next_process_stage
		{
			get
			{
				return this._next_process_stage;
			}
			set
			{
				if ((this._next_process_stage != value))
				{
					this.Onnext_process_stageChanging(value);
					this.SendPropertyChanging();
					this._next_process_stage = value;
					this.SendPropertyChanged("next_process_stage");
					this.Onnext_process_stageChanged();
				}
			}
		}
		
		/// <summary>
		/// Must be set before insert: the default DateTime.MinValue lies below the lowest value SQL
		/// DateTime accepts, so submitting it fails.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_last_modified", DbType="DateTime NOT NULL")]
		public System.DateTime last_modified
		{
			get
			{
				return this._last_modified;
			}
			set
			{
				if ((this._last_modified != value))
				{
					this.Onlast_modifiedChanging(value);
					this.SendPropertyChanging();
					this._last_modified = value;
					this.SendPropertyChanged("last_modified");
					this.Onlast_modifiedChanged();
				}
			}
		}
		
		/// <summary>
		/// The next_process_stage setter does not touch this column, so any change of stage has to
		/// set it separately.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_next_process_stage_changed", DbType="DateTime NOT NULL")]
		public System.DateTime date_next_process_stage_changed
		{
			get
			{
				return this._date_next_process_stage_changed;
			}
			set
			{
				if ((this._date_next_process_stage_changed != value))
				{
					this.Ondate_next_process_stage_changedChanging(value);
					this.SendPropertyChanging();
					this._date_next_process_stage_changed = value;
					this.SendPropertyChanged("date_next_process_stage_changed");
					this.Ondate_next_process_stage_changedChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime compared with lifted !=, so clearing a set date to null counts as a
		/// change and raises the events.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_sent", DbType="DateTime")]
		public System.Nullable<System.DateTime> date_sent
		{
			get
			{
				return this._date_sent;
			}
			set
			{
				if ((this._date_sent != value))
				{
					this.Ondate_sentChanging(value);
					this.SendPropertyChanging();
					this._date_sent = value;
					this.SendPropertyChanged("date_sent");
					this.Ondate_sentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_attention_needed", DbType="Bit NOT NULL")]
		public bool is_attention_needed
		{
			get
			{
				return this._is_attention_needed;
			}
			set
			{
				if ((this._is_attention_needed != value))
				{
					this.Onis_attention_neededChanging(value);
					this.SendPropertyChanging();
					this._is_attention_needed = value;
					this.SendPropertyChanged("is_attention_needed");
					this.Onis_attention_neededChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_deleted", DbType="Bit NOT NULL")]
		public bool is_deleted
		{
			get
			{
				return this._is_deleted;
			}
			set
			{
				// As in every setter here, repeating a value is a no-op: setting is_deleted to
				// true twice raises the events and calls the hooks once.
				if ((this._is_deleted != value))
				{
					this.Onis_deletedChanging(value);
					this.SendPropertyChanging();
					this._is_deleted = value;
					this.SendPropertyChanged("is_deleted");
					this.Onis_deletedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_error_occured", DbType="Bit NOT NULL")]
		public bool is_error_occured
		{
			get
			{
				return this._is_error_occured;
			}
			set
			{
				if ((this._is_error_occured != value))
				{
					this.Onis_error_occuredChanging(value);
					this.SendPropertyChanging();
					this._is_error_occured = value;
					this.SendPropertyChanged("is_error_occured");
					this.Onis_error_occuredChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_incoming_message", DbType="Bit NOT NULL")]
		public bool is_incoming_message
		{
			get
			{
				return this._is_incoming_message;
			}
			set
			{
				if ((this._is_incoming_message != value))
				{
					this.Onis_incoming_messageChanging(value);
					this.SendPropertyChanging();
					this._is_incoming_message = value;
					this.SendPropertyChanged("is_incoming_message");
					this.Onis_incoming_messageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_outgoing_message", DbType="Bit NOT NULL")]
		public bool is_outgoing_message
		{
			get
			{
				return this._is_outgoing_message;
			}
			set
			{
				if ((this._is_outgoing_message != value))
				{
					this.Onis_outgoing_messageChanging(value);
					this.SendPropertyChanging();
					this._is_outgoing_message = value;
					this.SendPropertyChanged("is_outgoing_message");
					this.Onis_outgoing_messageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cache_status", DbType="TinyInt NOT NULL")]
		public byte cache_status
		{
			get
			{
				return this._cache_status;
			}
			set
			{
				if ((this._cache_status != value))
				{
					this.Oncache_statusChanging(value);
					this.SendPropertyChanging();
					this._cache_status = value;
					this.SendPropertyChanged("cache_status");
					this.Oncache_statusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cache_to", DbType="NVarChar(255)")]
		public string cache_to
		{
			get
			{
				return this._cache_to;
			}
			set
			{
				if ((this._cache_to != value))
				{
					this.Oncache_toChanging(value);
					this.SendPropertyChanging();
					this._cache_to = value;
					this.SendPropertyChanged("cache_to");
					this.Oncache_toChanged();
				}
			}
		}
		
		/// <summary>
		/// Assign replaces the contents of the existing set rather than the set object, so the
		/// attach and detach callbacks from the constructor stay in force.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_message", Storage="_messages", ThisKey="message_id", OtherKey="parent_message_id")]
		public EntitySet<message> messages
		{
			get
			{
				return this._messages;
			}
			set
			{
				this._messages.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_message_info", Storage="_message_infos", ThisKey="message_id", OtherKey="message_id")]
		public EntitySet<message_info> message_infos
		{
			get
			{
				return this._message_infos;
			}
			set
			{
				this._message_infos.Assign(value);
			}
		}
		
		/// <summary>
		/// The is_locked flag on these rows decides which ones ClearExceptLocked keeps.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_message_has_message_store", Storage="_message_has_message_stores", ThisKey="message_id", OtherKey="message_id")]
		public EntitySet<message_has_message_store> message_has_message_stores
		{
			get
			{
				return this._message_has_message_stores;
			}
			set
			{
				this._message_has_message_stores.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull: setting message_master to null deletes this message on the next
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_master_message", Storage="_message_master", ThisKey="message_master_id", OtherKey="message_master_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_master message_master
		{
			get
			{
				return this._message_master.Entity;
			}
			set
			{
				message_master previousValue = this._message_master.Entity;
				if (((previousValue != value) 
							|| (this._message_master.HasLoadedOrAssignedValue == false)))
				{
					// PropertyChanging is raised before either end is touched, so the tracker sees
					// the row as it was.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._message_master.Entity = null;
						previousValue.messages.Remove(this);
					}
					this._message_master.Entity = value;
					if ((value != null))
					{
						// This message joins the new master's messages and then takes its key. A
						// master with message_master_id 12 sets message_master_id to 12, and null
						// sets it to 0.
						value.messages.Add(this);
						this._message_master_id = value.message_master_id;
					}
					else
					{
						this._message_master_id = default(int);
					}
					this.SendPropertyChanged("message_master");
				}
			}
		}
		
		/// <summary>
		/// No DeleteOnNull here, so clearing the parent only sets parent_message_id to null and the
		/// row stays.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_message", Storage="_message1", ThisKey="parent_message_id", OtherKey="message_id", IsForeignKey=true)]
		public message message1
		{
			get
			{
				return this._message1.Entity;
			}
			set
			{
				message previousValue = this._message1.Entity;
				if (((previousValue != value) 
							|| (this._message1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._message1.Entity = null;
						previousValue.messages.Remove(this);
					}
					this._message1.Entity = value;
					if ((value != null))
					{
						// The parent's messages set calls attach_messages, which calls this setter
						// again. The guard above sees the same parent already assigned and
						// returns, so adding to a parent's messages and assigning message1 end in
						// the same state.
						value.messages.Add(this);
						this._parent_message_id = value.message_id;
					}
					else
					{
						// The default of int? is null, so leaving the parent writes NULL to the
						// column, not 0 as message_master_id gets.
						this._parent_message_id = default(Nullable<int>);
					}
					this.SendPropertyChanged("message1");
				}
			}
		}
		
		/// <summary>
		/// When a DataContext tracks this object, it listens to PropertyChanging to copy the
		/// original values before the first change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new arguments per call, unlike SendPropertyChanging, because each one carries
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Callback for messages.Add. It goes through the child's message1 setter, which sets the
		/// child's parent_message_id and keeps both ends in step.
		/// </summary>
		private void attach_messages(message entity)
		{
			this.SendPropertyChanging();
			entity.message1 = this;
		}
		
		/// <summary>
		/// Callback for messages.Remove. Clearing message1 sets the child's parent_message_id to
		/// null, and the child row is kept because message1 has no DeleteOnNull.
		/// </summary>
		private void detach_messages(message entity)
		{
			this.SendPropertyChanging();
			entity.message1 = null;
		}
		
		/// <summary>
		/// Adding to message_infos sets the info's message reference to this message; removing it
		/// clears that reference.
		/// </summary>
		private void attach_message_infos(message_info entity)
		{
			this.SendPropertyChanging();
			entity.message = this;
		}
		
		private void detach_message_infos(message_info entity)
		{
			this.SendPropertyChanging();
			entity.message = null;
		}
		
		/// <summary>
		/// The same pattern applies to message_has_message_store rows.
		/// </summary>
		private void attach_message_has_message_stores(message_has_message_store entity)
		{
			this.SendPropertyChanging();
			entity.message = this;
		}
		
		private void detach_message_has_message_stores(message_has_message_store entity)
		{
			this.SendPropertyChanging();
			entity.message = null;
		}

		/// <summary>
		/// Stores a satellite of the message: a message_info of the satellite's type that holds
		/// the row. A locked satellite survives ClearExceptLocked when the message is restarted.
		/// </summary>
		public void AddSatellite(object satellite, enumMessageInfoSatelliteType satelliteType, bool locked = false)
		{
			// The info is not yet attached to this message; it joins only at the final
			// message_infos.Add. So when the type test throws, the message is left unchanged.
			var info = new message_info
				{
					message_info_type = EnumSerializer<enumMessageInfoSatelliteType>.convertEnum(satelliteType),
					created_time = DateTime.Now,
					last_modified = DateTime.Now,
					is_locked = locked
				};
			// The child collection is chosen by runtime type, and satelliteType is not checked
			// against it, so the pair must match what the readers filter on. For example, a
			// message_info_org added as SourcePartner is found neither by SourceOrg, which filters
			// on SourceOrg, nor by SourcePartner, which reads message_info_partners. A null
			// satellite matches no test and ends in the ArgumentException.
			if (satellite is message_info_adapter)
				info.message_info_adapters.Add((message_info_adapter)satellite);
			else if (satellite is message_info_attachment)
				info.message_info_attachments.Add((message_info_attachment)satellite);
			else if (satellite is message_info_ebxml)
				info.message_info_ebxmls.Add((message_info_ebxml)satellite);
			else if (satellite is message_info_envelope)
				info.message_info_envelopes.Add((message_info_envelope)satellite);
			else if (satellite is message_info_integration)
				info.message_info_integrations.Add((message_info_integration)satellite);
			else if (satellite is message_info_link)
				info.message_info_links.Add((message_info_link)satellite);
			else if (satellite is message_info_message_detail)
				info.message_info_message_details.Add((message_info_message_detail)satellite);
			else if (satellite is message_info_metadata)
				info.message_info_metadatas.Add((message_info_metadata)satellite);
			else if (satellite is message_info_org)
				info.message_info_orgs.Add((message_info_org)satellite);
			else if (satellite is message_info_outbox)
				info.message_info_outboxes.Add((message_info_outbox)satellite);
			else if (satellite is message_info_partner)
				info.message_info_partners.Add((message_info_partner)satellite);
			else if (satellite is message_info_receipt)
				info.message_info_receipts.Add((message_info_receipt)satellite);
			else if (satellite is message_info_sms_psw)
				info.message_info_sms_psws.Add((message_info_sms_psw)satellite);
			else if (satellite is message_info_smslink)
				info.message_info_smslinks.Add((message_info_smslink)satellite);
			else if (satellite is message_info_transport)
				info.message_info_transports.Add((message_info_transport)satellite);
			else if (satellite is message_process)
				info.message_processes.Add((message_process)satellite);
			else
				throw new ArgumentException(string.Format("Not a satellite row ({0}).", satellite == null ? "null" : satellite.GetType().Name), "satellite");
			// The set's attach callback sets info.message to this message.
			message_infos.Add(info);
		}

		/// <summary>
		/// The message's satellites of one type that are not deleted, oldest first.
		/// </summary>
		private IEnumerable<message_info> Infos(enumMessageInfoSatelliteType satelliteType)
		{
			// Runs in memory over the whole message_infos set, which is loaded first if needed.
			// Ordering by message_info_id makes the readers' LastOrDefault pick the highest id.
			int type = EnumSerializer<enumMessageInfoSatelliteType>.convertEnum(satelliteType);
			return message_infos.Where(a => a.message_info_type == type && !a.is_deleted).OrderBy(a => a.message_info_id);
		}

		public message_info_adapter SourceAdapterInfo()
		{
			// Returns the last row of the highest-id matching info. For example, SourceAdapterInfo
			// infos 10 and 14, both not deleted, yield the adapter row of info 14; if 14 is
			// deleted, that of info 10; if there are none, null.
			return Infos(enumMessageInfoSatelliteType.SourceAdapterInfo).SelectMany(a => a.message_info_adapters).LastOrDefault();
		}

		public message_info_adapter DestinationAdapterInfo()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationAdapterInfo).SelectMany(a => a.message_info_adapters).LastOrDefault();
		}

		public message_info_partner SourcePartner()
		{
			return Infos(enumMessageInfoSatelliteType.SourcePartner).SelectMany(a => a.message_info_partners).LastOrDefault();
		}

		public message_info_partner DestinationPartner()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationPartner).SelectMany(a => a.message_info_partners).LastOrDefault();
		}

		public message_info_org SourceOrg()
		{
			return Infos(enumMessageInfoSatelliteType.SourceOrg).SelectMany(a => a.message_info_orgs).LastOrDefault();
		}

		public message_info_org DestinationOrg()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationOrg).SelectMany(a => a.message_info_orgs).LastOrDefault();
		}

		public message_info_integration SourceIntegration()
		{
			return Infos(enumMessageInfoSatelliteType.SourceIntegration).SelectMany(a => a.message_info_integrations).LastOrDefault();
		}

		public message_info_integration DestinationIntegration()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationIntegration).SelectMany(a => a.message_info_integrations).LastOrDefault();
		}

		public message_info_envelope SourceEnvelopeMime()
		{
			// SourceEnvelopeMime, SourceEnvelopeEbXml, SourceEnvelopeEdiStor and their destination
			// twins all read message_info_envelopes. Only the info type written by AddSatellite
			// tells them apart.
			return Infos(enumMessageInfoSatelliteType.SourceEnvelopeMime).SelectMany(a => a.message_info_envelopes).LastOrDefault();
		}

		public message_info_envelope DestinationEnvelopeMime()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationEnvelopeMime).SelectMany(a => a.message_info_envelopes).LastOrDefault();
		}

		public message_info_envelope SourceEnvelopeEbXml()
		{
			return Infos(enumMessageInfoSatelliteType.SourceEnvelopeEbXml).SelectMany(a => a.message_info_envelopes).LastOrDefault();
		}

		public message_info_envelope DestinationEnvelopeEbXml()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationEnvelopeEbXml).SelectMany(a => a.message_info_envelopes).LastOrDefault();
		}

		public message_info_envelope SourceEnvelopeEdiStor()
		{
			return Infos(enumMessageInfoSatelliteType.SourceEnvelopeEdiStor).SelectMany(a => a.message_info_envelopes).LastOrDefault();
		}

		public message_info_envelope DestinationEnvelopeEdiStor()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationEnvelopeEdiStor).SelectMany(a => a.message_info_envelopes).LastOrDefault();
		}

		public message_info_message_detail SourceMessageDetail()
		{
			return Infos(enumMessageInfoSatelliteType.SourceMessageDetail).SelectMany(a => a.message_info_message_details).LastOrDefault();
		}

		public message_info_message_detail DestinationMessageDetail()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationMessageDetail).SelectMany(a => a.message_info_message_details).LastOrDefault();
		}

		public message_info_ebxml SourceEbXmlDirective()
		{
			// Reads infos stored under SourceEbXmlInfo, so EbXml directives must be added with
			// that type.
			return Infos(enumMessageInfoSatelliteType.SourceEbXmlInfo).SelectMany(a => a.message_info_ebxmls).LastOrDefault();
		}

		public message_info_ebxml DestinationEbXmlDirective()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationEbXmlInfo).SelectMany(a => a.message_info_ebxmls).LastOrDefault();
		}

		public message_info_transport SourceTransport()
		{
			return Infos(enumMessageInfoSatelliteType.SourceTransport).SelectMany(a => a.message_info_transports).LastOrDefault();
		}

		public message_info_transport DestinationTransport()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationTransport).SelectMany(a => a.message_info_transports).LastOrDefault();
		}

		public message_info_smslink SourceSMSLink()
		{
			return Infos(enumMessageInfoSatelliteType.SourceSMSLink).SelectMany(a => a.message_info_smslinks).LastOrDefault();
		}

		public message_info_smslink DestinationSMSLink()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationSMSLink).SelectMany(a => a.message_info_smslinks).LastOrDefault();
		}

		public message_info_sms_psw SourcePSWinCom()
		{
			return Infos(enumMessageInfoSatelliteType.SourcePSWinCom).SelectMany(a => a.message_info_sms_psws).LastOrDefault();
		}

		public message_info_sms_psw DestinationPSWinCom()
		{
			return Infos(enumMessageInfoSatelliteType.DestinationPSWinCom).SelectMany(a => a.message_info_sms_psws).LastOrDefault();
		}

		public message_info_attachment SourceAttachmentInfo()
		{
			return Infos(enumMessageInfoSatelliteType.SourceAttachmentInfo).SelectMany(a => a.message_info_attachments).LastOrDefault();
		}

		public message_info_outbox MessageInfoOutbox()
		{
			// One info type with no source or destination side; the newest row is returned.
			return Infos(enumMessageInfoSatelliteType.MessageInfoOutbox).SelectMany(a => a.message_info_outboxes).LastOrDefault();
		}

		public IEnumerable<message_info_receipt> MessageInfoReceipt()
		{
			// Receipts, processes and links return every row of every non-deleted info of their
			// type, in info id order. The rows are copied to a list, so later additions or
			// removals in the sets do not change the result.
			return Infos(enumMessageInfoSatelliteType.MessageInfoReceipt).SelectMany(a => a.message_info_receipts).ToList();
		}

		public IEnumerable<message_process> MessageInfoProcess()
		{
			return Infos(enumMessageInfoSatelliteType.MessageInfoProcess).SelectMany(a => a.message_processes).ToList();
		}

		public IEnumerable<message_info_link> MessageInfoLink()
		{
			return Infos(enumMessageInfoSatelliteType.MessageInfoLink).SelectMany(a => a.message_info_links).ToList();
		}

		/// <summary>
		/// Undoes what processing added, so the message can run again from its first stage: the
		/// satellites and stored parts that are not locked are marked deleted.
		/// </summary>
		public void ClearExceptLocked()
		{
			// Locked infos and infos already deleted are left alone, and all rows stay in
			// message_infos.
			foreach (var info in message_infos.Where(a => !a.is_locked && !a.is_deleted))
				info.MarkDeleted();
			// Stores are filtered on is_locked only, so a store already deleted is set again. The
			// message's own columns, next_process_stage included, are not touched here.
			foreach (var store in message_has_message_stores.Where(a => !a.is_locked))
				store.is_deleted = true;
		}

		/// <summary>
		/// Marks this message and every message split from it deleted.
		/// </summary>
		public void MarkDeletedTree()
		{
			// The recursion goes as deep as the parent chain, and the parent links must not form a
			// cycle or it never ends. Enumerating messages may load the children first.
			is_deleted = true;
			// DateTime.Now is read for each message, so the rows of one tree may carry slightly
			// different times.
			last_modified = DateTime.Now;
			foreach (var child in messages)
				child.MarkDeletedTree();
		}

		public void MarkDeleted()
		{
			// Deleting a message always takes its children with it.
			MarkDeletedTree();
		}

		public void populateFromUL(ULMessage ms)
		{
			// Only the stage and the deleted flag come back from the ULMessage. is_deleted is set
			// directly, so unlike MarkDeletedTree it leaves children alone. Because setters skip
			// equal values, an unchanged stage records no change.
			next_process_stage = EnumSerializer<enumProcessStage>.convertEnum(ms.NextProcessStage);
			is_deleted = ms.IsDeleted;
		}

		public void populateToUL(ULMessage ms)
		{
			// Reading message_master may load it. A null master gives MasterIsDeleted false,
			// IsDuplicateOfMessageId null and IsFromPartner false.
			ms.MessageId = message_id;
			ms.MessageMasterId = message_master_id;
			ms.IsDeleted = is_deleted;
			ms.MasterIsDeleted = message_master != null && message_master.is_deleted;
			ms.NextProcessStage = EnumSerializer<enumProcessStage>.convertEnum(next_process_stage);
			ms.DateNextProcessStageChanged = date_next_process_stage_changed;
			ms.CreatedTime = created_time;
			ms.LastModified = last_modified;
			ms.IsAttentionNeeded = is_attention_needed;
			ms.IsErrorOccured = is_error_occured;
			ms.DateProcessingPausedUntil = date_processing_paused_until;
			ms.IsDuplicateOfMessageId = message_master != null ? message_master.is_duplicate_of_message_id : null;
			// True only when the master's cache_box equals the Inbox value converted by
			// EnumSerializer.
			ms.IsFromPartner = message_master != null && message_master.cache_box == EnumSerializer<enumMessageBoxType>.convertEnum(enumMessageBoxType.Inbox);
			ms.CacheSat = new MessageCache(this);
		}
	}
}
