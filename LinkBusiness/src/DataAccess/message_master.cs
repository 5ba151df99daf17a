/*
 * Maps one row of dbo.message_master, which keeps columns prefixed cache_ (box, status, sender,
 * receiver, type, two ids and two counts) beside flags and timestamps, and owns two child
 * collections, messages and message_stores. A column setter does nothing when the value is
 * unchanged. Otherwise it runs the Changing hook, PropertyChanging, the field write,
 * PropertyChanged and the Changed hook, in that order. Adding a child to either collection calls
 * the matching attach method, which points the child's message_master at this object; removing one
 * calls the detach method, which clears it. populateToUL copies the cached columns into a
 * ULMessageHeader row and reads neither child collection.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_master")]
	public partial class message_master : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// PropertyChanging is always sent with this shared, nameless args object, so listeners
		/// cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_master_id;
		
		private byte _cache_box;
		
		private byte _cache_status;
		
		private string _cache_from;
		
		private string _cache_to;
		
		private string _cache_message_type;
		
		private string _cache_payload_message_id;
		
		private string _cache_ebxml_conversation_id;
		
		/// <summary>
		/// Null means no integration id is stored, and populateToUL passes it to IntegrationId
		/// unchanged.
		/// </summary>
		private System.Nullable<int> _cache_integration_id;
		
		private int _cache_leaf_count;
		
		private int _cache_attachment_count;
		
		private System.Nullable<int> _is_duplicate_of_message_id;
		
		private bool _is_hidden;
		
		private bool _is_transport_message;
		
		private System.DateTime _created_time;
		
		private System.DateTime _last_modified;
		
		private bool _is_deleted;
		
		private System.Nullable<System.DateTime> _is_deleted_time;
		
		/// <summary>
		/// Both sets are created once in the constructor with attach and detach callbacks. The
		/// property setters only replace their contents, never the sets themselves.
		/// </summary>
		private EntitySet<message> _messages;
		
		private EntitySet<message_store> _message_stores;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_master_idChanging(int value);
    partial void Onmessage_master_idChanged();
    partial void Oncache_boxChanging(byte value);
    partial void Oncache_boxChanged();
    partial void Oncache_statusChanging(byte value);
    partial void Oncache_statusChanged();
    partial void Oncache_fromChanging(string value);
    partial void Oncache_fromChanged();
    partial void Oncache_toChanging(string value);
    partial void Oncache_toChanged();
    partial void Oncache_message_typeChanging(string value);
    partial void Oncache_message_typeChanged();
    partial void Oncache_payload_message_idChanging(string value);
    partial void Oncache_payload_message_idChanged();
    partial void Oncache_ebxml_conversation_idChanging(string value);
    partial void Oncache_ebxml_conversation_idChanged();
    partial void Oncache_integration_idChanging(System.Nullable<int> value);
    partial void Oncache_integration_idChanged();
    partial void Oncache_leaf_countChanging(int value);
    partial void Oncache_leaf_countChanged();
    partial void Oncache_attachment_countChanging(int value);
    partial void Oncache_attachment_countChanged();
    partial void Onis_duplicate_of_message_idChanging(System.Nullable<int> value);
    partial void Onis_duplicate_of_message_idChanged();
    partial void Onis_hiddenChanging(bool value);
    partial void Onis_hiddenChanged();
    partial void Onis_transport_messageChanging(bool value);
    partial void Onis_transport_messageChanged();
    partial void Oncreated_timeChanging(System.DateTime value);
    partial void Oncreated_timeChanged();
    partial void Onlast_modifiedChanging(System.DateTime value);
    partial void Onlast_modifiedChanged();
    partial void Onis_deletedChanging(bool value);
    partial void Onis_deletedChanged();
    partial void Onis_deleted_timeChanging(System.Nullable<System.DateTime> value);
    partial void Onis_deleted_timeChanged();
    #endregion
		
		public message_master()
		{
			// These callbacks run whenever an item enters or leaves a set, through Add, Remove,
			// Clear or Assign. They keep each child's message_master reference matching the set
			// the child is in.
			this._messages = new EntitySet<message>(new Action<message>(this.attach_messages), new Action<message>(this.detach_messages));
			this._message_stores = new EntitySet<message_store>(new Action<message_store>(this.attach_message_stores), new Action<message_store>(this.detach_message_stores));
			// OnCreated runs last, so partial code already sees both sets in place.
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity key and AutoSync.OnInsert copies it back after
		/// insert, so an unsaved master reports 0, and populateToUL passes that 0 on as
		/// MessageMasterId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_master_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onmessage_master_idChanging(value);
					this.SendPropertyChanging();
					this._message_master_id = value;
					this.SendPropertyChanged("message_master_id");
					this.Onmessage_master_idChanged();
				}
			}
		}
		
		/// <summary>
		/// The box is stored as a raw byte and becomes enumMessageBoxType only in populateToUL, so
		/// this field accepts any value from 0 to 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cache_box", DbType="TinyInt NOT NULL")]
		public byte cache_box
		{
			get
			{
				return this._cache_box;
			}
			set
			{
				if ((this._cache_box != value))
				{
					this.Oncache_boxChanging(value);
					this.SendPropertyChanging();
					this._cache_box = value;
					this.SendPropertyChanged("cache_box");
					this.Oncache_boxChanged();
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
		
		/// <summary>
		/// String != compares by value, ordinal and case-sensitive: changing "abc" to "ABC" raises
		/// both events, but assigning an equal string raises none. The column allows null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cache_from", DbType="NVarChar(255)")]
		public string cache_from
		{
			get
			{
				return this._cache_from;
			}
			set
			{
				if ((this._cache_from != value))
				{
					this.Oncache_fromChanging(value);
					this.SendPropertyChanging();
					this._cache_from = value;
					this.SendPropertyChanged("cache_from");
					this.Oncache_fromChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cache_message_type", DbType="NVarChar(255)")]
		public string cache_message_type
		{
			get
			{
				return this._cache_message_type;
			}
			set
			{
				if ((this._cache_message_type != value))
				{
					this.Oncache_message_typeChanging(value);
					this.SendPropertyChanging();
					this._cache_message_type = value;
					this.SendPropertyChanged("cache_message_type");
					this.Oncache_message_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cache_payload_message_id", DbType="NVarChar(255)")]
		public string cache_payload_message_id
		{
			get
			{
				return this._cache_payload_message_id;
			}
			set
			{
				if ((this._cache_payload_message_id != value))
				{
					this.Oncache_payload_message_idChanging(value);
					this.SendPropertyChanging();
					this._cache_payload_message_id = value;
					this.SendPropertyChanged("cache_payload_message_id");
					this.Oncache_payload_message_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cache_ebxml_conversation_id", DbType="NVarChar(255)")]
		public string cache_ebxml_conversation_id
		{
			get
			{
				return this._cache_ebxml_conversation_id;
			}
			set
			{
				if ((this._cache_ebxml_conversation_id != value))
				{
					this.Oncache_ebxml_conversation_idChanging(value);
					this.SendPropertyChanging();
					this._cache_ebxml_conversation_id = value;
					this.SendPropertyChanged("cache_ebxml_conversation_id");
					this.Oncache_ebxml_conversation_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cache_integration_id", DbType="Int")]
		public System.Nullable<int> cache_integration_id
		{
			get
			{
				return this._cache_integration_id;
			}
			set
			{
				// The nullable comparison is lifted: null against null counts as equal and raises
				// nothing, while null against 5, or 5 against 6, counts as a change.
				if ((this._cache_integration_id != value))
				{
					this.Oncache_integration_idChanging(value);
					this.SendPropertyChanging();
					this._cache_integration_id = value;
					this.SendPropertyChanged("cache_integration_id");
					this.Oncache_integration_idChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL count that populateToUL exposes as MessageCount; a new object starts at 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cache_leaf_count", DbType="Int NOT NULL")]
		public int cache_leaf_count
		{
			get
			{
				return this._cache_leaf_count;
			}
			set
			{
				if ((this._cache_leaf_count != value))
				{
					this.Oncache_leaf_countChanging(value);
					this.SendPropertyChanging();
					this._cache_leaf_count = value;
					this.SendPropertyChanged("cache_leaf_count");
					this.Oncache_leaf_countChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cache_attachment_count", DbType="Int NOT NULL")]
		public int cache_attachment_count
		{
			get
			{
				return this._cache_attachment_count;
			}
			set
			{
				if ((this._cache_attachment_count != value))
				{
					this.Oncache_attachment_countChanging(value);
					this.SendPropertyChanging();
					this._cache_attachment_count = value;
					this.SendPropertyChanged("cache_attachment_count");
					this.Oncache_attachment_countChanged();
				}
			}
		}
		
		/// <summary>
		/// This is a plain nullable int with no association in this class, so no reference check
		/// guards it. populateToUL does not copy it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_duplicate_of_message_id", DbType="Int")]
		public System.Nullable<int> is_duplicate_of_message_id
		{
			get
			{
				return this._is_duplicate_of_message_id;
			}
			set
			{
				if ((this._is_duplicate_of_message_id != value))
				{
					this.Onis_duplicate_of_message_idChanging(value);
					this.SendPropertyChanging();
					this._is_duplicate_of_message_id = value;
					this.SendPropertyChanged("is_duplicate_of_message_id");
					this.Onis_duplicate_of_message_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_hidden", DbType="Bit NOT NULL")]
		public bool is_hidden
		{
			get
			{
				return this._is_hidden;
			}
			set
			{
				if ((this._is_hidden != value))
				{
					this.Onis_hiddenChanging(value);
					this.SendPropertyChanging();
					this._is_hidden = value;
					this.SendPropertyChanged("is_hidden");
					this.Onis_hiddenChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_transport_message", DbType="Bit NOT NULL")]
		public bool is_transport_message
		{
			get
			{
				return this._is_transport_message;
			}
			set
			{
				if ((this._is_transport_message != value))
				{
					this.Onis_transport_messageChanging(value);
					this.SendPropertyChanging();
					this._is_transport_message = value;
					this.SendPropertyChanged("is_transport_message");
					this.Onis_transport_messageChanged();
				}
			}
		}
		
		/// <summary>
		/// A new object holds DateTime.MinValue here, which the SQL DateTime column type cannot
		/// store, so this must be set before insert. populateToUL reports it as Received.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_deleted", DbType="Bit NOT NULL")]
		public bool is_deleted
		{
			get
			{
				return this._is_deleted;
			}
			set
			{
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
		
		/// <summary>
		/// Nothing in this class sets is_deleted_time when is_deleted changes, or the reverse, so
		/// callers keep the pair consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_deleted_time", DbType="DateTime")]
		public System.Nullable<System.DateTime> is_deleted_time
		{
			get
			{
				return this._is_deleted_time;
			}
			set
			{
				if ((this._is_deleted_time != value))
				{
					this.Onis_deleted_timeChanging(value);
					this.SendPropertyChanging();
					this._is_deleted_time = value;
					this.SendPropertyChanged("is_deleted_time");
					this.Onis_deleted_timeChanged();
				}
			}
		}
		
		/// <summary>
		/// Both sides join on message_master_id, and the child side carries the foreign key. The
		/// getter always returns the same set, whose contents may be loaded from the database on
		/// first enumeration.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_master_message", Storage="_messages", ThisKey="message_master_id", OtherKey="message_master_id")]
		public EntitySet<message> messages
		{
			get
			{
				return this._messages;
			}
			set
			{
				// Assign replaces the set's contents with value, not the set object itself. Detach
				// therefore runs for each item dropped and attach for each item added.
				this._messages.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_master_message_store", Storage="_message_stores", ThisKey="message_master_id", OtherKey="message_master_id")]
		public EntitySet<message_store> message_stores
		{
			get
			{
				return this._message_stores;
			}
			set
			{
				this._message_stores.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every field write, and before every child is attached or detached, only
		/// when a handler is subscribed.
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
		
		/// <summary>
		/// Raises this master's own PropertyChanging first, so change tracking records the master
		/// as touched, then points the added message at this master.
		/// </summary>
		private void attach_messages(message entity)
		{
			this.SendPropertyChanging();
			entity.message_master = this;
		}
		
		/// <summary>
		/// Clears the removed message's link to this master. What that does to the message row
		/// depends on message's own mapping.
		/// </summary>
		private void detach_messages(message entity)
		{
			this.SendPropertyChanging();
			entity.message_master = null;
		}
		
		/// <summary>
		/// Same sequence as attach_messages, applied to message_store children.
		/// </summary>
		private void attach_message_stores(message_store entity)
		{
			this.SendPropertyChanging();
			entity.message_master = this;
		}
		
		private void detach_message_stores(message_store entity)
		{
			this.SendPropertyChanging();
			entity.message_master = null;
		}

		/// <summary>
		/// The list row of the master, from its cached columns.
		/// </summary>
		public void populateToUL(ULMessageHeader ms)
		{
			// Every value comes from this row's own columns, and neither child collection is
			// enumerated, so building a list row triggers no child load.
			ms.MessageMasterId = message_master_id;
			// Both byte columns go through EnumSerializer<...>.convertEnum. How a byte with no
			// matching enum member is handled is decided there.
			ms.MessageStatus = EnumSerializer<enumMessageStatus>.convertEnum(cache_status);
			ms.MessageBoxType = EnumSerializer<enumMessageBoxType>.convertEnum(cache_box);
			ms.From = cache_from;
			ms.To = cache_to;
			ms.MessageType = cache_message_type;
			ms.PayloadMessageId = cache_payload_message_id;
			ms.EbxmlConversationId = cache_ebxml_conversation_id;
			ms.IntegrationId = cache_integration_id;
			ms.MessageCount = cache_leaf_count;
			ms.AttachmentCount = cache_attachment_count;
			// The header's Received time is the row's created_time, not last_modified.
			ms.Received = created_time;
			// Only is_deleted is copied. is_deleted_time, is_hidden, is_transport_message,
			// is_duplicate_of_message_id and last_modified stay out of the list row.
			ms.IsDeleted = is_deleted;
		}
	}
}
