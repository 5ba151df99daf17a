/*
 * Maps one row of the dbo.integration table as a LINQ to SQL entity: scalar columns, foreign-key
 * links to an org, a schedule, an optional routing and two optional adapters, and five child
 * collections keyed by integration_id. Each column setter fires its partial Changing hook, then
 * PropertyChanging, stores the value, then PropertyChanged and the Changed hook, so the change
 * tracker sees edits before they happen. The association setters and the EntitySet attach/detach
 * callbacks keep both ends of each relationship and the raw key fields in step. populateFromUL
 * copies a ULintegration into the entity, creating or refreshing related entities and rebuilding
 * child collections, and populateToUL copies the entity back out.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
	using Galbemex.Samhandling.Link.LinkBusiness.Classes;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.integration")]
	public partial class integration : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<integration, ULintegration>
	{

		/// <summary>
		/// One shared instance with an empty property name; SendPropertyChanging passes it on every
		/// change, so PropertyChanging handlers are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Primary key from a database identity column; AutoSync.OnInsert copies the generated
		/// value back into this field after an insert.
		/// </summary>
		private int _integration_id;

		private int _org_id;

		private int _schedule_id;

		/// <summary>
		/// Nullable foreign key to routing; null means the row has no routing, and the value is
		/// kept in step with _routing by the routing setter.
		/// </summary>
		private System.Nullable<int> _routing_id;

		/// <summary>
		/// Both adapter keys point at adapter_id in the adapter table: in_adapter pairs with
		/// _adapter and the adapter property, and out_adapter pairs with _adapter1 and the adapter1
		/// property.
		/// </summary>
		private System.Nullable<int> _in_adapter;

		private System.Nullable<int> _out_adapter;

		private string _name;

		private bool _email_address_override;

		private string _email_address;

		private bool _email_subject_override;

		private string _email_subject;

		private bool _enable_incoming_attachment;

		private string _auto_username;

		private string _auto_password;

		private System.Nullable<bool> _accept_invalid_ssn;
		
		private System.Nullable<bool> _create_partner_byOutgoing;

		/// <summary>
		/// Child collections, created in the constructor with attach and detach callbacks that set
		/// or clear each child's integration back-reference.
		/// </summary>
		private EntitySet<integration_attachment_setting> _integration_attachment_settings;

		private EntitySet<integration_ident> _integration_idents;

		private EntitySet<integration_sm> _integration_sms;

		private EntitySet<routing_endpoint_integration> _routing_endpoint_integrations;

		private EntitySet<user_has_integration> _user_has_integrations;

		/// <summary>
		/// Backs the adapter association through in_adapter; _adapter1 below backs adapter1 through
		/// out_adapter, so the two must not be swapped.
		/// </summary>
		private EntityRef<adapter> _adapter;

		private EntityRef<adapter> _adapter1;

		private EntityRef<org> _org;

		private EntityRef<routing> _routing;

		private EntityRef<schedule> _schedule;

		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks; if no other part of the class implements one, its calls are removed at
		/// compile time and cost nothing.
		/// </summary>
		partial void OnCreated();
		partial void Onintegration_idChanging(int value);
		partial void Onintegration_idChanged();
		partial void Onorg_idChanging(int value);
		partial void Onorg_idChanged();
		partial void Onschedule_idChanging(int value);
		partial void Onschedule_idChanged();
		partial void Onrouting_idChanging(System.Nullable<int> value);
		partial void Onrouting_idChanged();
		partial void Onin_adapterChanging(System.Nullable<int> value);
		partial void Onin_adapterChanged();
		partial void Onout_adapterChanging(System.Nullable<int> value);
		partial void Onout_adapterChanged();
		partial void OnnameChanging(string value);
		partial void OnnameChanged();
		partial void Onemail_address_overrideChanging(bool value);
		partial void Onemail_address_overrideChanged();
		partial void Onemail_addressChanging(string value);
		partial void Onemail_addressChanged();
		partial void Onemail_subject_overrideChanging(bool value);
		partial void Onemail_subject_overrideChanged();
		partial void Onemail_subjectChanging(string value);
		partial void Onemail_subjectChanged();
		partial void Onenable_incoming_attachmentChanging(bool value);
		partial void Onenable_incoming_attachmentChanged();
		partial void Onauto_usernameChanging(string value);
		partial void Onauto_usernameChanged();
		partial void Onauto_passwordChanging(string value);
		partial void Onauto_passwordChanged();
		partial void Onaccept_invalid_ssnChanging(System.Nullable<bool> value);
		partial void Onaccept_invalid_ssnChanged();
		partial void Oncreate_partner_byOutgoingChanging(System.Nullable<bool> value);
		partial void Oncreate_partner_byOutgoingChanged();
		#endregion


		/// <summary>
		/// Wires each EntitySet to this instance's attach/detach handlers, so adding a child to a
		/// collection sets its integration to this and removing it sets integration to null.
		/// </summary>
		public integration()
		{
			this._integration_attachment_settings = new EntitySet<integration_attachment_setting>(new Action<integration_attachment_setting>(this.attach_integration_attachment_settings), new Action<integration_attachment_setting>(this.detach_integration_attachment_settings));
			this._integration_idents = new EntitySet<integration_ident>(new Action<integration_ident>(this.attach_integration_idents), new Action<integration_ident>(this.detach_integration_idents));
			this._integration_sms = new EntitySet<integration_sm>(new Action<integration_sm>(this.attach_integration_sms), new Action<integration_sm>(this.detach_integration_sms));
			this._routing_endpoint_integrations = new EntitySet<routing_endpoint_integration>(new Action<routing_endpoint_integration>(this.attach_routing_endpoint_integrations), new Action<routing_endpoint_integration>(this.detach_routing_endpoint_integrations));
			this._user_has_integrations = new EntitySet<user_has_integration>(new Action<user_has_integration>(this.attach_user_has_integrations), new Action<user_has_integration>(this.detach_user_has_integrations));
			// Default EntityRefs hold no loaded or assigned value, which is what the foreign-key
			// setters below test before allowing a raw key change.
			this._adapter = default(EntityRef<adapter>);
			this._adapter1 = default(EntityRef<adapter>);
			this._org = default(EntityRef<org>);
			this._routing = default(EntityRef<routing>);
			this._schedule = default(EntityRef<schedule>);
			// Runs last so any OnCreated implementation sees the collections and references
			// already initialized.
			OnCreated();
		}

		/// <summary>
		/// Key generated by the database; a value set here on a new entity is replaced by the
		/// identity value after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int integration_id
		{
			get
			{
				return this._integration_id;
			}
			set
			{
				// Equality guard: assigning the current value raises no events and calls no hooks,
				// so the entity is not marked changed.
				if ((this._integration_id != value))
				{
					this.Onintegration_idChanging(value);
					this.SendPropertyChanging();
					this._integration_id = value;
					this.SendPropertyChanged("integration_id");
					this.Onintegration_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_id", DbType="Int NOT NULL")]
		public int org_id
		{
			get
			{
				return this._org_id;
			}
			set
			{
				if ((this._org_id != value))
				{
					// Once the org entity is loaded or assigned, changing the raw key throws
					// ForeignKeyReferenceAlreadyHasValueException; change the org property
					// instead, which updates _org_id itself. Setting the same id passes because
					// the guard above skips the whole block.
					if (this._org.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onorg_idChanging(value);
					this.SendPropertyChanging();
					this._org_id = value;
					this.SendPropertyChanged("org_id");
					this.Onorg_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schedule_id", DbType="Int NOT NULL")]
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
					// Same rule for schedule: after the schedule reference has a value, only the
					// schedule property may change schedule_id.
					if (this._schedule.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onschedule_idChanging(value);
					this.SendPropertyChanging();
					this._schedule_id = value;
					this.SendPropertyChanged("schedule_id");
					this.Onschedule_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_id", DbType="Int")]
		public System.Nullable<int> routing_id
		{
			get
			{
				return this._routing_id;
			}
			set
			{
				// Nullable comparison treats two nulls as equal, so setting null when already null
				// raises nothing; null to 5 or 5 to null counts as a change.
				if ((this._routing_id != value))
				{
					if (this._routing.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onrouting_idChanging(value);
					this.SendPropertyChanging();
					this._routing_id = value;
					this.SendPropertyChanged("routing_id");
					this.Onrouting_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_in_adapter", DbType="Int")]
		public System.Nullable<int> in_adapter
		{
			get
			{
				return this._in_adapter;
			}
			set
			{
				if ((this._in_adapter != value))
				{
					// in_adapter is guarded by _adapter, the reference for the incoming adapter,
					// not by _adapter1.
					if (this._adapter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onin_adapterChanging(value);
					this.SendPropertyChanging();
					this._in_adapter = value;
					this.SendPropertyChanged("in_adapter");
					this.Onin_adapterChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_out_adapter", DbType="Int")]
		public System.Nullable<int> out_adapter
		{
			get
			{
				return this._out_adapter;
			}
			set
			{
				if ((this._out_adapter != value))
				{
					// out_adapter is guarded by _adapter1, the outgoing adapter reference.
					if (this._adapter1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onout_adapterChanging(value);
					this.SendPropertyChanging();
					this._out_adapter = value;
					this.SendPropertyChanged("out_adapter");
					this.Onout_adapterChanged();
				}
			}
		}

		/// <summary>
		/// NOT NULL in the database and CanBeNull=false in the mapping, so a null name fails on
		/// submit, not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				// String != compares by value, so assigning an equal but distinct string object
				// raises no change events.
				if ((this._name != value))
				{
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_address_override", DbType="Bit NOT NULL")]
		public bool email_address_override
		{
			get
			{
				return this._email_address_override;
			}
			set
			{
				if ((this._email_address_override != value))
				{
					this.Onemail_address_overrideChanging(value);
					this.SendPropertyChanging();
					this._email_address_override = value;
					this.SendPropertyChanged("email_address_override");
					this.Onemail_address_overrideChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_address", DbType="NVarChar(255)")]
		public string email_address
		{
			get
			{
				return this._email_address;
			}
			set
			{
				if ((this._email_address != value))
				{
					this.Onemail_addressChanging(value);
					this.SendPropertyChanging();
					this._email_address = value;
					this.SendPropertyChanged("email_address");
					this.Onemail_addressChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_subject_override", DbType="Bit NOT NULL")]
		public bool email_subject_override
		{
			get
			{
				return this._email_subject_override;
			}
			set
			{
				if ((this._email_subject_override != value))
				{
					this.Onemail_subject_overrideChanging(value);
					this.SendPropertyChanging();
					this._email_subject_override = value;
					this.SendPropertyChanged("email_subject_override");
					this.Onemail_subject_overrideChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_subject", DbType="NVarChar(255)")]
		public string email_subject
		{
			get
			{
				return this._email_subject;
			}
			set
			{
				if ((this._email_subject != value))
				{
					this.Onemail_subjectChanging(value);
					this.SendPropertyChanging();
					this._email_subject = value;
					this.SendPropertyChanged("email_subject");
					this.Onemail_subjectChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enable_incoming_attachment", DbType="Bit NOT NULL")]
		public bool enable_incoming_attachment
		{
			get
			{
				return this._enable_incoming_attachment;
			}
			set
			{
				if ((this._enable_incoming_attachment != value))
				{
					this.Onenable_incoming_attachmentChanging(value);
					this.SendPropertyChanging();
					this._enable_incoming_attachment = value;
					this.SendPropertyChanged("enable_incoming_attachment");
					this.Onenable_incoming_attachmentChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auto_username", DbType="NVarChar(255)")]
		public string auto_username
		{
			get
			{
				return this._auto_username;
			}
			set
			{
				if ((this._auto_username != value))
				{
					this.Onauto_usernameChanging(value);
					this.SendPropertyChanging();
					this._auto_username = value;
					this.SendPropertyChanged("auto_username");
					this.Onauto_usernameChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auto_password", DbType="NVarChar(255)")]
		public string auto_password
		{
			get
			{
				return this._auto_password;
			}
			set
			{
				if ((this._auto_password != value))
				{
					this.Onauto_passwordChanging(value);
					this.SendPropertyChanging();
					this._auto_password = value;
					this.SendPropertyChanged("auto_password");
					this.Onauto_passwordChanged();
				}
			}
		}

		/// <summary>
		/// Nullable flag; populateToUL turns null into false via GetValueOrDefault, so null and
		/// false look the same on the UL side.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accept_invalid_ssn", DbType="Bit")]
		public System.Nullable<bool> accept_invalid_ssn
		{
			get
			{
				return this._accept_invalid_ssn;
			}
			set
			{
				if ((this._accept_invalid_ssn != value))
				{
					this.Onaccept_invalid_ssnChanging(value);
					this.SendPropertyChanging();
					this._accept_invalid_ssn = value;
					this.SendPropertyChanged("accept_invalid_ssn");
					this.Onaccept_invalid_ssnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_create_partner_byOutgoing", DbType="Bit")]
		public System.Nullable<bool> create_partner_byOutgoing
		{
			get
			{
				return this._create_partner_byOutgoing;
			}
			set
			{
				if ((this._create_partner_byOutgoing != value))
				{
					this.Oncreate_partner_byOutgoingChanging(value);
					this.SendPropertyChanging();
					this._create_partner_byOutgoing = value;
					this.SendPropertyChanged("create_partner_byOutgoing");
					this.Oncreate_partner_byOutgoingChanged();
				}
			}
		}

		/// <summary>
		/// One-to-many link: children whose integration_id equals this row's integration_id; the
		/// setter copies the given items into the existing EntitySet with Assign rather than
		/// replacing the instance, so the attach/detach callbacks stay in force.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_integration_attachment_setting", Storage="_integration_attachment_settings", ThisKey="integration_id", OtherKey="integration_id")]
		public EntitySet<integration_attachment_setting> integration_attachment_settings
		{
			get
			{
				return this._integration_attachment_settings;
			}
			set
			{
				this._integration_attachment_settings.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_integration_ident", Storage="_integration_idents", ThisKey="integration_id", OtherKey="integration_id")]
		public EntitySet<integration_ident> integration_idents
		{
			get
			{
				return this._integration_idents;
			}
			set
			{
				this._integration_idents.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_integration_sm", Storage="_integration_sms", ThisKey="integration_id", OtherKey="integration_id")]
		public EntitySet<integration_sm> integration_sms
		{
			get
			{
				return this._integration_sms;
			}
			set
			{
				this._integration_sms.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_routing_endpoint_integration", Storage="_routing_endpoint_integrations", ThisKey="integration_id", OtherKey="integration_id")]
		public EntitySet<routing_endpoint_integration> routing_endpoint_integrations
		{
			get
			{
				return this._routing_endpoint_integrations;
			}
			set
			{
				this._routing_endpoint_integrations.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_user_has_integration", Storage="_user_has_integrations", ThisKey="integration_id", OtherKey="integration_id")]
		public EntitySet<user_has_integration> user_has_integrations
		{
			get
			{
				return this._user_has_integrations;
			}
			set
			{
				this._user_has_integrations.Assign(value);
			}
		}

		/// <summary>
		/// Incoming adapter, joined on in_adapter = adapter_id; on the adapter side the matching
		/// collection is integrations.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_integration", Storage="_adapter", ThisKey="in_adapter", OtherKey="adapter_id", IsForeignKey=true)]
		public adapter adapter
		{
			get
			{
				return this._adapter.Entity;
			}
			set
			{
				adapter previousValue = this._adapter.Entity;
				// The second test makes the first assignment run even when the value equals the
				// current (possibly null) one, so an unloaded reference becomes assigned.
				if (((previousValue != value) 
							|| (this._adapter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing this from the old adapter's
						// collection means a re-entrant call to this setter with null finds
						// nothing to change and stops.
						this._adapter.Entity = null;
						previousValue.integrations.Remove(this);
					}
					this._adapter.Entity = value;
					if ((value != null))
					{
						// Adds this to the new adapter's collection and writes adapter_id straight
						// into _in_adapter, bypassing the in_adapter setter, which would throw now
						// that the reference holds a value.
						value.integrations.Add(this);
						this._in_adapter = value.adapter_id;
					}
					else
					{
						// Removing the adapter clears the incoming key to null.
						this._in_adapter = default(Nullable<int>);
					}
					this.SendPropertyChanged("adapter");
				}
			}
		}

		/// <summary>
		/// Outgoing adapter: same logic as adapter, but joined on out_adapter and kept in the
		/// adapter's integrations1 collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_integration1", Storage="_adapter1", ThisKey="out_adapter", OtherKey="adapter_id", IsForeignKey=true)]
		public adapter adapter1
		{
			get
			{
				return this._adapter1.Entity;
			}
			set
			{
				adapter previousValue = this._adapter1.Entity;
				if (((previousValue != value) 
							|| (this._adapter1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._adapter1.Entity = null;
						previousValue.integrations1.Remove(this);
					}
					this._adapter1.Entity = value;
					if ((value != null))
					{
						value.integrations1.Add(this);
						this._out_adapter = value.adapter_id;
					}
					else
					{
						this._out_adapter = default(Nullable<int>);
					}
					this.SendPropertyChanged("adapter1");
				}
			}
		}

		/// <summary>
		/// org is required; the key is a plain int, so setting org to null resets org_id to 0
		/// rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="org_integration", Storage="_org", ThisKey="org_id", OtherKey="org_id", IsForeignKey=true)]
		public org org
		{
			get
			{
				return this._org.Entity;
			}
			set
			{
				org previousValue = this._org.Entity;
				if (((previousValue != value) 
							|| (this._org.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._org.Entity = null;
						previousValue.integrations.Remove(this);
					}
					this._org.Entity = value;
					if ((value != null))
					{
						value.integrations.Add(this);
						this._org_id = value.org_id;
					}
					else
					{
						// default(int) is 0, which submits as org_id 0 unless a real org is
						// assigned afterwards.
						this._org_id = default(int);
					}
					this.SendPropertyChanged("org");
				}
			}
		}

		/// <summary>
		/// Optional routing; setting null clears routing_id to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_integration", Storage="_routing", ThisKey="routing_id", OtherKey="routing_id", IsForeignKey=true)]
		public routing routing
		{
			get
			{
				return this._routing.Entity;
			}
			set
			{
				routing previousValue = this._routing.Entity;
				if (((previousValue != value) 
							|| (this._routing.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._routing.Entity = null;
						previousValue.integrations.Remove(this);
					}
					this._routing.Entity = value;
					if ((value != null))
					{
						value.integrations.Add(this);
						this._routing_id = value.routing_id;
					}
					else
					{
						this._routing_id = default(Nullable<int>);
					}
					this.SendPropertyChanged("routing");
				}
			}
		}

		/// <summary>
		/// Required schedule; like org, a null assignment resets schedule_id to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="schedule_integration", Storage="_schedule", ThisKey="schedule_id", OtherKey="schedule_id", IsForeignKey=true)]
		public schedule schedule
		{
			get
			{
				return this._schedule.Entity;
			}
			set
			{
				schedule previousValue = this._schedule.Entity;
				if (((previousValue != value) 
							|| (this._schedule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._schedule.Entity = null;
						previousValue.integrations.Remove(this);
					}
					this._schedule.Entity = value;
					if ((value != null))
					{
						value.integrations.Add(this);
						this._schedule_id = value.schedule_id;
					}
					else
					{
						this._schedule_id = default(int);
					}
					this.SendPropertyChanged("schedule");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before every column or reference change so the change tracker can record the
		/// original state first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Allocates new event args per call so each handler receives the name of the property that
		/// changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Called by the EntitySet when a child is added; setting the child's integration to this
		/// links it and lets its foreign key follow this row.
		/// </summary>
		private void attach_integration_attachment_settings(integration_attachment_setting entity)
		{
			this.SendPropertyChanging();
			entity.integration = this;
		}

		/// <summary>
		/// Called when a child is removed; clearing the child's integration unlinks it from this
		/// row.
		/// </summary>
		private void detach_integration_attachment_settings(integration_attachment_setting entity)
		{
			this.SendPropertyChanging();
			entity.integration = null;
		}

		/// <summary>
		/// Same attach/detach pattern for identifiers; populateFromUL's Clear and AddRange on
		/// integration_idents go through these two handlers.
		/// </summary>
		private void attach_integration_idents(integration_ident entity)
		{
			this.SendPropertyChanging();
			entity.integration = this;
		}

		private void detach_integration_idents(integration_ident entity)
		{
			this.SendPropertyChanging();
			entity.integration = null;
		}

		/// <summary>
		/// Same pattern for SMS provider rows, which populateFromUL clears and refills with at most
		/// one entry.
		/// </summary>
		private void attach_integration_sms(integration_sm entity)
		{
			this.SendPropertyChanging();
			entity.integration = this;
		}

		private void detach_integration_sms(integration_sm entity)
		{
			this.SendPropertyChanging();
			entity.integration = null;
		}

		/// <summary>
		/// Same pattern for routing endpoint links; nothing else in this class adds to or clears
		/// this collection.
		/// </summary>
		private void attach_routing_endpoint_integrations(routing_endpoint_integration entity)
		{
			this.SendPropertyChanging();
			entity.integration = this;
		}

		private void detach_routing_endpoint_integrations(routing_endpoint_integration entity)
		{
			this.SendPropertyChanging();
			entity.integration = null;
		}

		/// <summary>
		/// Same pattern for user links, likewise changed only through the collection itself.
		/// </summary>
		private void attach_user_has_integrations(user_has_integration entity)
		{
			this.SendPropertyChanging();
			entity.integration = this;
		}

		private void detach_user_has_integrations(user_has_integration entity)
		{
			this.SendPropertyChanging();
			entity.integration = null;
		}
		
		/// <summary>
		/// Copies a ULintegration into this entity through the property setters, so every changed
		/// value raises change events. org_id is set through its raw setter, so if org is already
		/// loaded and ms.OrgId differs this throws; schedule and adapters are set through their
		/// association properties instead.
		/// </summary>
		public void populateFromUL(ULintegration ms)
		{
			integration_id = ms.IntegrationId;
			org_id = ms.OrgId;
			name = ms.Name;
			// A null email address or subject is stored as an empty string, so after a round trip
			// the UL side sees "" rather than null.
			email_address = ms.EmailAddress == null ? "" : ms.EmailAddress;
			email_address_override = ms.EmailAddressOverride;
			email_subject = ms.EmailSubject == null ? "" : ms.EmailSubject;
			email_subject_override = ms.EmailSubjectOverride;
			accept_invalid_ssn = ms.AcceptInvalidSSN;
			auto_username = ms.AutoUsername;
			auto_password = ms.AutoPassword;
			create_partner_byOutgoing = ms.CreatePartnerByOutgoing;
			
			// With no schedule, a new one is built from ms.ScheduleEntry and assigned, which sets
			// schedule_id through the association; otherwise the existing schedule is updated in
			// place and keeps its key.
			if (this.schedule == null) 
				this.schedule = IPopulateHelper.fromUL<schedule, ScheduleEntry>(new schedule(), ms.ScheduleEntry);
			else
				schedule.populateFromUL(ms.ScheduleEntry);
			
			// Incoming adapter is touched only when InSetting is non-null; a null InSetting leaves
			// any current adapter and in_adapter unchanged rather than clearing them.
			if (null != ms.InSetting)
			{
				if (this.adapter == null) 
					this.adapter = IPopulateHelper.fromUL<adapter, ULadapter>(new adapter(), ms.InSetting);
				else
					adapter.populateFromUL(ms.InSetting);
			}
					
			// Same for the outgoing adapter: a null OutSetting keeps the present adapter1 and
			// out_adapter.
			if (null != ms.OutSetting)
			{
				if (adapter1 == null) 
					adapter1 = IPopulateHelper.fromUL<adapter, ULadapter>(new adapter(), ms.OutSetting);
				else
					adapter1.populateFromUL(ms.OutSetting);
			}
		
			// Replaces identifiers wholesale: Clear runs the detach handler for each old entry,
			// then AddRange attaches the converted list.
			integration_idents.Clear();
			integration_idents.AddRange(Serializer.ConvertList<integration_ident, ULident>(ms.IntegrationIdents));
					
			enable_incoming_attachment = ms.EnableAttachments;
					
			// Attachment settings are always cleared; if the list is null they stay empty, e.g. an
			// integration with two settings and a null list ends with none.
			integration_attachment_settings.Clear();
			if (ms.AttachmentSettingsList != null)
				foreach (var attachmentSetting in ms.AttachmentSettingsList)
				{
					// The type's static populateFromUL builds one new entity per UL setting, and
					// Add attaches it to this integration.
					integration_attachment_settings.Add(integration_attachment_setting.populateFromUL(attachmentSetting));
				}
					
			// The SMS collection holds at most one entry after this: cleared, then refilled only
			// when SMSProviderSettings is non-null.
			integration_sms.Clear();
			if (null != ms.SMSProviderSettings)
			{
				integration_sm smsProvider = new integration_sm();
				smsProvider.populateFromUL(ms.SMSProviderSettings);
				integration_sms.Add(smsProvider);
			}
		}


		/// <summary>
		/// Fills ms from this entity. Reads org.org_name, so the org reference must be loaded or
		/// assigned before calling; schedule is converted unconditionally.
		/// </summary>
		public void populateToUL(ULintegration ms)
		{

			ms.IntegrationId = integration_id;
			ms.OrgId = org_id;
			ms.OrgName = this.org.org_name;
			ms.Name = name;
			ms.EmailAddress = email_address;
			ms.EmailAddressOverride = email_address_override;
			ms.EmailSubject = email_subject;
			ms.EmailSubjectOverride = email_subject_override;
			// Nullable flags are flattened with GetValueOrDefault, so null becomes false.
			ms.AcceptInvalidSSN = accept_invalid_ssn.GetValueOrDefault();
			ms.AutoUsername = auto_username;
			ms.AutoPassword = auto_password;
			ms.CreatePartnerByOutgoing = create_partner_byOutgoing.GetValueOrDefault();

			ms.ScheduleEntry = IPopulateHelper.toUL<schedule, ScheduleEntry>(this.schedule);
			// Adapters are written only when present; when absent, ms keeps whatever InSetting and
			// OutSetting it already held.
			if (null != this.adapter)
			{
				ms.InSetting = IPopulateHelper.toUL<adapter, ULadapter>(this.adapter);
			}
				
			if (null != this.adapter1)
				ms.OutSetting = IPopulateHelper.toUL<adapter, ULadapter>(this.adapter1);
				
			ms.IntegrationIdents = Serializer.ConvertListObservable<integration_ident, ULident>(this.integration_idents);
			ms.EnableAttachments = enable_incoming_attachment;
			// A fresh collection replaces any list ms had, so the result holds exactly this
			// entity's attachment settings in collection order.
			ms.AttachmentSettingsList = new System.Collections.ObjectModel.ObservableCollection<AttachmentSetting>();
			
			foreach (var attachmentSetting in integration_attachment_settings)
			{
				ms.AttachmentSettingsList.Add(attachmentSetting.populateToUL());
			}
			
			// Only the first SMS entry is exported; with none, SMSProviderSettings on ms is left
			// as it was.
			if (this.integration_sms.Count > 0)
				ms.SMSProviderSettings = this.integration_sms[0].populateToUL();
			
		}
	}
}
