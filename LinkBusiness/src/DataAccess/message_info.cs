/*
 * Maps a message_info row, a satellite record of one message, and copies its shared type and
 * timestamp fields to and from a ULMessageInfoSatellite. The row has one parent message, held by
 * an EntityRef, and sixteen child collections, each an EntitySet keyed on message_info_id. The
 * constructor wires every collection to a pair of attach and detach callbacks. Adding a child to a
 * collection therefore sets that child's message_info to this row, and removing it sets it to
 * null. Scalar setters raise PropertyChanging before the write and PropertyChanged after, for LINQ
 * to SQL change tracking. MarkDeleted flags the row as deleted and stamps the time; it does not
 * remove it.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info")]
	public partial class message_info : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging raise, with an empty property name, so no args object
		/// is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_id;
		
		private int _message_id;
		
		private int _message_info_type;
		
		private System.DateTime _created_time;
		
		private System.DateTime _last_modified;
		
		private bool _is_locked;
		
		private bool _is_deleted;
		
		private System.Nullable<System.DateTime> _is_deleted_time;
		
		/// <summary>
		/// Each set holds the child rows whose message_info_id matches this row's key. The
		/// callbacks bound in the constructor keep each child's back reference in step.
		/// </summary>
		private EntitySet<message_info_transport> _message_info_transports;
		
		private EntitySet<message_info_metadata> _message_info_metadatas;
		
		private EntitySet<message_info_envelope> _message_info_envelopes;
		
		private EntitySet<message_info_attachment> _message_info_attachments;
		
		private EntitySet<message_info_ebxml> _message_info_ebxmls;
		
		private EntitySet<message_process> _message_processes;
		
		private EntitySet<message_info_link> _message_info_links;
		
		private EntitySet<message_info_adapter> _message_info_adapters;
		
		private EntitySet<message_info_sms_psw> _message_info_sms_psws;
		
		private EntitySet<message_info_org> _message_info_orgs;
		
		private EntitySet<message_info_outbox> _message_info_outboxes;
		
		private EntitySet<message_info_receipt> _message_info_receipts;
		
		private EntitySet<message_info_message_detail> _message_info_message_details;
		
		private EntitySet<message_info_integration> _message_info_integrations;
		
		private EntitySet<message_info_partner> _message_info_partners;
		
		private EntitySet<message_info_smslink> _message_info_smslinks;
		
		/// <summary>
		/// Lazily loaded parent message. Once it is loaded or assigned, message_id is guarded
		/// against direct changes.
		/// </summary>
		private EntityRef<message> _message;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Optional hooks for another part of this partial class. Where none is implemented, the calls
    /// do nothing.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_info_idChanging(int value);
    partial void Onmessage_info_idChanged();
    partial void Onmessage_idChanging(int value);
    partial void Onmessage_idChanged();
    partial void Onmessage_info_typeChanging(int value);
    partial void Onmessage_info_typeChanged();
    partial void Oncreated_timeChanging(System.DateTime value);
    partial void Oncreated_timeChanged();
    partial void Onlast_modifiedChanging(System.DateTime value);
    partial void Onlast_modifiedChanged();
    partial void Onis_lockedChanging(bool value);
    partial void Onis_lockedChanged();
    partial void Onis_deletedChanging(bool value);
    partial void Onis_deletedChanged();
    partial void Onis_deleted_timeChanging(System.Nullable<System.DateTime> value);
    partial void Onis_deleted_timeChanged();
    #endregion
		
		/// <summary>
		/// The sets must exist before OnCreated runs, so any hook code can already add children.
		/// </summary>
		public message_info()
		{
			// Passing this row's attach and detach methods means Add and Remove on the set fix up
			// the child's message_info without extra calls from the caller.
			this._message_info_transports = new EntitySet<message_info_transport>(new Action<message_info_transport>(this.attach_message_info_transports), new Action<message_info_transport>(this.detach_message_info_transports));
			this._message_info_metadatas = new EntitySet<message_info_metadata>(new Action<message_info_metadata>(this.attach_message_info_metadatas), new Action<message_info_metadata>(this.detach_message_info_metadatas));
			this._message_info_envelopes = new EntitySet<message_info_envelope>(new Action<message_info_envelope>(this.attach_message_info_envelopes), new Action<message_info_envelope>(this.detach_message_info_envelopes));
			this._message_info_attachments = new EntitySet<message_info_attachment>(new Action<message_info_attachment>(this.attach_message_info_attachments), new Action<message_info_attachment>(this.detach_message_info_attachments));
			this._message_info_ebxmls = new EntitySet<message_info_ebxml>(new Action<message_info_ebxml>(this.attach_message_info_ebxmls), new Action<message_info_ebxml>(this.detach_message_info_ebxmls));
			this._message_processes = new EntitySet<message_process>(new Action<message_process>(this.attach_message_processes), new Action<message_process>(this.detach_message_processes));
			this._message_info_links = new EntitySet<message_info_link>(new Action<message_info_link>(this.attach_message_info_links), new Action<message_info_link>(this.detach_message_info_links));
			this._message_info_adapters = new EntitySet<message_info_adapter>(new Action<message_info_adapter>(this.attach_message_info_adapters), new Action<message_info_adapter>(this.detach_message_info_adapters));
			this._message_info_sms_psws = new EntitySet<message_info_sms_psw>(new Action<message_info_sms_psw>(this.attach_message_info_sms_psws), new Action<message_info_sms_psw>(this.detach_message_info_sms_psws));
			this._message_info_orgs = new EntitySet<message_info_org>(new Action<message_info_org>(this.attach_message_info_orgs), new Action<message_info_org>(this.detach_message_info_orgs));
			this._message_info_outboxes = new EntitySet<message_info_outbox>(new Action<message_info_outbox>(this.attach_message_info_outboxes), new Action<message_info_outbox>(this.detach_message_info_outboxes));
			this._message_info_receipts = new EntitySet<message_info_receipt>(new Action<message_info_receipt>(this.attach_message_info_receipts), new Action<message_info_receipt>(this.detach_message_info_receipts));
			this._message_info_message_details = new EntitySet<message_info_message_detail>(new Action<message_info_message_detail>(this.attach_message_info_message_details), new Action<message_info_message_detail>(this.detach_message_info_message_details));
			this._message_info_integrations = new EntitySet<message_info_integration>(new Action<message_info_integration>(this.attach_message_info_integrations), new Action<message_info_integration>(this.detach_message_info_integrations));
			this._message_info_partners = new EntitySet<message_info_partner>(new Action<message_info_partner>(this.attach_message_info_partners), new Action<message_info_partner>(this.detach_message_info_partners));
			this._message_info_smslinks = new EntitySet<message_info_smslink>(new Action<message_info_smslink>(this.attach_message_info_smslinks), new Action<message_info_smslink>(this.detach_message_info_smslinks));
			// The parent reference starts empty and counts as neither loaded nor assigned.
			this._message = default(EntityRef<message>);
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity key, which is copied back after insert. It is also
		/// the value the child collections join on.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onmessage_info_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_id = value;
					this.SendPropertyChanged("message_info_id");
					this.Onmessage_info_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_id", DbType="Int NOT NULL")]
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
					// A direct key change is refused while the message reference holds a value, so
					// the key and the reference cannot disagree. Use the message property instead.
					if (this._message.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_idChanging(value);
					this.SendPropertyChanging();
					this._message_id = value;
					this.SendPropertyChanged("message_id");
					this.Onmessage_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Stores enumMessageInfoSatelliteType as a plain int, converted in the populate methods.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_type", DbType="Int NOT NULL")]
		public int message_info_type
		{
			get
			{
				return this._message_info_type;
			}
			set
			{
				if ((this._message_info_type != value))
				{
					this.Onmessage_info_typeChanging(value);
					this.SendPropertyChanging();
					this._message_info_type = value;
					this.SendPropertyChanged("message_info_type");
					this.Onmessage_info_typeChanged();
				}
			}
		}
		
		/// <summary>
		/// Set from the caller's CreatedTime in populateFromUL; nothing in this class fills it on
		/// its own.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_locked", DbType="Bit NOT NULL")]
		public bool is_locked
		{
			get
			{
				return this._is_locked;
			}
			set
			{
				if ((this._is_locked != value))
				{
					this.Onis_lockedChanging(value);
					this.SendPropertyChanging();
					this._is_locked = value;
					this.SendPropertyChanged("is_locked");
					this.Onis_lockedChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_deleted_time", DbType="DateTime")]
		public System.Nullable<System.DateTime> is_deleted_time
		{
			get
			{
				return this._is_deleted_time;
			}
			set
			{
				// This compares nullable values: null against null counts as equal and raises
				// nothing, while null against a time counts as a change.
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
		/// Each child association names only the keys. The child's side points back through its own
		/// message_info property, which the attach and detach callbacks set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_transport", Storage="_message_info_transports", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_transport> message_info_transports
		{
			get
			{
				return this._message_info_transports;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the field,
				// so the set keeps the attach and detach callbacks wired in the constructor.
				this._message_info_transports.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_metadata", Storage="_message_info_metadatas", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_metadata> message_info_metadatas
		{
			get
			{
				return this._message_info_metadatas;
			}
			set
			{
				this._message_info_metadatas.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_envelope", Storage="_message_info_envelopes", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_envelope> message_info_envelopes
		{
			get
			{
				return this._message_info_envelopes;
			}
			set
			{
				this._message_info_envelopes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_attachment", Storage="_message_info_attachments", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_attachment> message_info_attachments
		{
			get
			{
				return this._message_info_attachments;
			}
			set
			{
				this._message_info_attachments.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_ebxml", Storage="_message_info_ebxmls", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_ebxml> message_info_ebxmls
		{
			get
			{
				return this._message_info_ebxmls;
			}
			set
			{
				this._message_info_ebxmls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_process", Storage="_message_processes", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_process> message_processes
		{
			get
			{
				return this._message_processes;
			}
			set
			{
				this._message_processes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_link", Storage="_message_info_links", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_link> message_info_links
		{
			get
			{
				return this._message_info_links;
			}
			set
			{
				this._message_info_links.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_adapter", Storage="_message_info_adapters", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_adapter> message_info_adapters
		{
			get
			{
				return this._message_info_adapters;
			}
			set
			{
				this._message_info_adapters.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_sms_psw", Storage="_message_info_sms_psws", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_sms_psw> message_info_sms_psws
		{
			get
			{
				return this._message_info_sms_psws;
			}
			set
			{
				this._message_info_sms_psws.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_org", Storage="_message_info_orgs", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_org> message_info_orgs
		{
			get
			{
				return this._message_info_orgs;
			}
			set
			{
				this._message_info_orgs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_outbox", Storage="_message_info_outboxes", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_outbox> message_info_outboxes
		{
			get
			{
				return this._message_info_outboxes;
			}
			set
			{
				this._message_info_outboxes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_receipt", Storage="_message_info_receipts", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_receipt> message_info_receipts
		{
			get
			{
				return this._message_info_receipts;
			}
			set
			{
				this._message_info_receipts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_message_detail", Storage="_message_info_message_details", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_message_detail> message_info_message_details
		{
			get
			{
				return this._message_info_message_details;
			}
			set
			{
				this._message_info_message_details.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_integration", Storage="_message_info_integrations", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_integration> message_info_integrations
		{
			get
			{
				return this._message_info_integrations;
			}
			set
			{
				this._message_info_integrations.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_partner", Storage="_message_info_partners", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_partner> message_info_partners
		{
			get
			{
				return this._message_info_partners;
			}
			set
			{
				this._message_info_partners.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_smslink", Storage="_message_info_smslinks", ThisKey="message_info_id", OtherKey="message_info_id")]
		public EntitySet<message_info_smslink> message_info_smslinks
		{
			get
			{
				return this._message_info_smslinks;
			}
			set
			{
				this._message_info_smslinks.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting this to null marks the row for deletion when changes are
		/// submitted. DeleteRule only records the database cascade.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_message_info", Storage="_message", ThisKey="message_id", OtherKey="message_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message message
		{
			get
			{
				return this._message.Entity;
			}
			set
			{
				message previousValue = this._message.Entity;
				// The second test forces a first assignment to run even when the value matches, so
				// an unloaded reference becomes assigned.
				if (((previousValue != value) 
							|| (this._message.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing this row from the old parent's
						// message_infos prevents re-entry if that removal sets message back to
						// null.
						this._message.Entity = null;
						previousValue.message_infos.Remove(this);
					}
					// Storing the new parent first means a callback from message_infos.Add that
					// reassigns this property finds no change.
					this._message.Entity = value;
					if ((value != null))
					{
						value.message_infos.Add(this);
						this._message_id = value.message_id;
					}
					else
					{
						// When the parent is detached, the key becomes 0 instead of keeping the
						// old message's id.
						this._message_id = default(int);
					}
					this.SendPropertyChanged("message");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before any field or relationship change, so the tracker can take its snapshot of
		/// the original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the write with the property's name. Listeners see the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a transport is added to message_info_transports. PropertyChanging is raised
		/// first so the tracker records this row before the relationship changes.
		/// </summary>
		private void attach_message_info_transports(message_info_transport entity)
		{
			this.SendPropertyChanging();
			// Pointing the child at this row links it through its own association property, which
			// carries message_info_id. For example, a row with key 42 gives a child added to any
			// set the parent 42.
			entity.message_info = this;
		}
		
		/// <summary>
		/// Runs on removal from the set and clears the child's link to this row.
		/// </summary>
		private void detach_message_info_transports(message_info_transport entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		/// <summary>
		/// The remaining attach and detach pairs follow the same pattern for their own child type:
		/// raise changing, then set or clear the child's message_info.
		/// </summary>
		private void attach_message_info_metadatas(message_info_metadata entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_metadatas(message_info_metadata entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_envelopes(message_info_envelope entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_envelopes(message_info_envelope entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_attachments(message_info_attachment entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_attachments(message_info_attachment entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_ebxmls(message_info_ebxml entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_ebxmls(message_info_ebxml entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		/// <summary>
		/// Process rows are attached like the info satellites, through the same message_info back
		/// reference.
		/// </summary>
		private void attach_message_processes(message_process entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_processes(message_process entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_links(message_info_link entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_links(message_info_link entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_adapters(message_info_adapter entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_adapters(message_info_adapter entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_sms_psws(message_info_sms_psw entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_sms_psws(message_info_sms_psw entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_orgs(message_info_org entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_orgs(message_info_org entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_outboxes(message_info_outbox entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_outboxes(message_info_outbox entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_receipts(message_info_receipt entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_receipts(message_info_receipt entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_message_details(message_info_message_detail entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_message_details(message_info_message_detail entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_integrations(message_info_integration entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_integrations(message_info_integration entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_partners(message_info_partner entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_partners(message_info_partner entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}
		
		private void attach_message_info_smslinks(message_info_smslink entity)
		{
			this.SendPropertyChanging();
			entity.message_info = this;
		}
		
		private void detach_message_info_smslinks(message_info_smslink entity)
		{
			this.SendPropertyChanging();
			entity.message_info = null;
		}

		/// <summary>
		/// The fields every satellite shares: its satellite type and its stamp.
		/// </summary>
		public void populateFromUL(ULMessageInfoSatellite ms)
		{
			// The satellite type enum is converted to the int column. Ids, is_locked and all
			// relationships are left unchanged.
			message_info_type = EnumSerializer<enumMessageInfoSatelliteType>.convertEnum(ms.MessageInfoSatelliteType);
			created_time = ms.CreatedTime;
			last_modified = ms.LastModified;
			is_deleted = ms.IsDeleted;
			// A null IsDeletedTime clears any stored deletion time, because the nullable value is
			// copied as it is.
			is_deleted_time = ms.IsDeletedTime;
		}

		/// <summary>
		/// The reverse of populateFromUL: it writes the same five fields into ms and converts the
		/// stored int back to enumMessageInfoSatelliteType.
		/// </summary>
		public void populateToUL(ULMessageInfoSatellite ms)
		{
			ms.MessageInfoSatelliteType = EnumSerializer<enumMessageInfoSatelliteType>.convertEnum(message_info_type);
			ms.CreatedTime = created_time;
			ms.LastModified = last_modified;
			ms.IsDeleted = is_deleted;
			ms.IsDeletedTime = is_deleted_time;
		}

		/// <summary>
		/// Soft delete: the row stays in place and its child collections are untouched. The change
		/// is saved only when the data context submits it.
		/// </summary>
		public void MarkDeleted()
		{
			// On a row already deleted, this raises nothing, because the setter skips equal
			// values.
			is_deleted = true;
			// The local clock is used, not UTC. Calling again moves the time forward: a row marked
			// at 10:00 and again at 10:05 keeps 10:05.
			is_deleted_time = DateTime.Now;
		}
	}
}
