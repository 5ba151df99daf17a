/*
 * Maps one row of dbo.routing_node to an object for LINQ to SQL and converts it to and from the
 * ULroutingNode object model. Each node belongs to a routing through routing_id, may point at a
 * child routing through child_routing_id, and owns several sets of condition rows plus its
 * endpoints, all keyed by routing_node_id. The property setters and the attach and detach
 * callbacks keep both sides of each association in step and raise change events so the DataContext
 * can track edits. populateFromUL fills a node from the model, picking condition rows by the
 * model's runtime type, while populateToUL rebuilds the model by switching on routing_type, so the
 * round trip holds only when routing_type agrees with the rows present.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_node")]
	public partial class routing_node : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging event, so listeners get an empty
		/// property name and learn only that something on this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_node_id;
		
		private int _routing_id;
		
		private byte _routing_type;
		
		/// <summary>
		/// Nullable because a node need not have a child routing; null here maps to a NULL column.
		/// </summary>
		private System.Nullable<int> _child_routing_id;
		
		private EntitySet<routing_node_apprec_originalmessage> _routing_node_apprec_originalmessages;
		
		private EntitySet<routing_node_cpa> _routing_node_cpas;
		
		private EntitySet<routing_node_default> _routing_node_defaults;
		
		private EntitySet<routing_endpoint> _routing_endpoints;
		
		private EntitySet<routing_node_messagetype> _routing_node_messagetypes;
		
		private EntitySet<routing_node_partner> _routing_node_partners;
		
		private EntitySet<routing_node_postbox> _routing_node_postboxes;
		
		private EntitySet<routing_node_sender> _routing_node_senders;
		
		/// <summary>
		/// Holds the owning routing, matched on routing_id; _routing1 below is a second,
		/// independent reference to a routing, matched on child_routing_id.
		/// </summary>
		private EntityRef<routing> _routing;
		
		private EntityRef<routing> _routing1;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial methods with no implementing part are removed along with their calls, so these hooks
    /// cost nothing unless another part of the class supplies them.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onrouting_node_idChanging(int value);
    partial void Onrouting_node_idChanged();
    partial void Onrouting_idChanging(int value);
    partial void Onrouting_idChanged();
    partial void Onrouting_typeChanging(byte value);
    partial void Onrouting_typeChanged();
    partial void Onchild_routing_idChanging(System.Nullable<int> value);
    partial void Onchild_routing_idChanged();
    #endregion
		
		/// <summary>
		/// Each EntitySet is given this node's attach and detach callbacks, so adding or removing a
		/// child row also sets or clears that row's back-reference to this node.
		/// </summary>
		public routing_node()
		{
			this._routing_node_apprec_originalmessages = new EntitySet<routing_node_apprec_originalmessage>(new Action<routing_node_apprec_originalmessage>(this.attach_routing_node_apprec_originalmessages), new Action<routing_node_apprec_originalmessage>(this.detach_routing_node_apprec_originalmessages));
			this._routing_node_cpas = new EntitySet<routing_node_cpa>(new Action<routing_node_cpa>(this.attach_routing_node_cpas), new Action<routing_node_cpa>(this.detach_routing_node_cpas));
			this._routing_node_defaults = new EntitySet<routing_node_default>(new Action<routing_node_default>(this.attach_routing_node_defaults), new Action<routing_node_default>(this.detach_routing_node_defaults));
			this._routing_endpoints = new EntitySet<routing_endpoint>(new Action<routing_endpoint>(this.attach_routing_endpoints), new Action<routing_endpoint>(this.detach_routing_endpoints));
			this._routing_node_messagetypes = new EntitySet<routing_node_messagetype>(new Action<routing_node_messagetype>(this.attach_routing_node_messagetypes), new Action<routing_node_messagetype>(this.detach_routing_node_messagetypes));
			this._routing_node_partners = new EntitySet<routing_node_partner>(new Action<routing_node_partner>(this.attach_routing_node_partners), new Action<routing_node_partner>(this.detach_routing_node_partners));
			this._routing_node_postboxes = new EntitySet<routing_node_postbox>(new Action<routing_node_postbox>(this.attach_routing_node_postboxes), new Action<routing_node_postbox>(this.detach_routing_node_postboxes));
			this._routing_node_senders = new EntitySet<routing_node_sender>(new Action<routing_node_sender>(this.attach_routing_node_senders), new Action<routing_node_sender>(this.detach_routing_node_senders));
			this._routing = default(EntityRef<routing>);
			this._routing1 = default(EntityRef<routing>);
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this identity value; AutoSync.OnInsert makes LINQ to SQL read it
		/// back after the insert, so a new node holds 0 until SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_node_id
		{
			get
			{
				return this._routing_node_id;
			}
			set
			{
				if ((this._routing_node_id != value))
				{
					this.Onrouting_node_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_id = value;
					this.SendPropertyChanged("routing_node_id");
					this.Onrouting_node_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_id", DbType="Int NOT NULL")]
		public int routing_id
		{
			get
			{
				return this._routing_id;
			}
			set
			{
				if ((this._routing_id != value))
				{
					// Once the routing reference has been loaded or assigned, the raw key can no
					// longer be set directly, since it would disagree with the reference; change
					// the routing property instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_type", DbType="TinyInt NOT NULL")]
		public byte routing_type
		{
			get
			{
				return this._routing_type;
			}
			set
			{
				if ((this._routing_type != value))
				{
					this.Onrouting_typeChanging(value);
					this.SendPropertyChanging();
					this._routing_type = value;
					this.SendPropertyChanged("routing_type");
					this.Onrouting_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_child_routing_id", DbType="Int")]
		public System.Nullable<int> child_routing_id
		{
			get
			{
				return this._child_routing_id;
			}
			set
			{
				if ((this._child_routing_id != value))
				{
					// Same guard as routing_id, tied to routing1: after routing1 is loaded or
					// assigned, child_routing_id can only change through routing1.
					if (this._routing1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onchild_routing_idChanging(value);
					this.SendPropertyChanging();
					this._child_routing_id = value;
					this.SendPropertyChanged("child_routing_id");
					this.Onchild_routing_idChanged();
				}
			}
		}
		
		/// <summary>
		/// These eight collection properties all join on routing_node_id, and LINQ to SQL loads
		/// each one when it is first enumerated on an attached entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_apprec_originalmessage", Storage="_routing_node_apprec_originalmessages", ThisKey="routing_node_id", OtherKey="routing_node_id")]
		public EntitySet<routing_node_apprec_originalmessage> routing_node_apprec_originalmessages
		{
			get
			{
				return this._routing_node_apprec_originalmessages;
			}
			set
			{
				// Assign replaces the collection's contents with the given items instead of
				// swapping the EntitySet instance, so the attach and detach callbacks still run
				// for each entity added or removed.
				this._routing_node_apprec_originalmessages.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_cpa", Storage="_routing_node_cpas", ThisKey="routing_node_id", OtherKey="routing_node_id")]
		public EntitySet<routing_node_cpa> routing_node_cpas
		{
			get
			{
				return this._routing_node_cpas;
			}
			set
			{
				this._routing_node_cpas.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_default", Storage="_routing_node_defaults", ThisKey="routing_node_id", OtherKey="routing_node_id")]
		public EntitySet<routing_node_default> routing_node_defaults
		{
			get
			{
				return this._routing_node_defaults;
			}
			set
			{
				this._routing_node_defaults.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_endpoint", Storage="_routing_endpoints", ThisKey="routing_node_id", OtherKey="routing_node_id")]
		public EntitySet<routing_endpoint> routing_endpoints
		{
			get
			{
				return this._routing_endpoints;
			}
			set
			{
				this._routing_endpoints.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_messagetype", Storage="_routing_node_messagetypes", ThisKey="routing_node_id", OtherKey="routing_node_id")]
		public EntitySet<routing_node_messagetype> routing_node_messagetypes
		{
			get
			{
				return this._routing_node_messagetypes;
			}
			set
			{
				this._routing_node_messagetypes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_partner", Storage="_routing_node_partners", ThisKey="routing_node_id", OtherKey="routing_node_id")]
		public EntitySet<routing_node_partner> routing_node_partners
		{
			get
			{
				return this._routing_node_partners;
			}
			set
			{
				this._routing_node_partners.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_postbox", Storage="_routing_node_postboxes", ThisKey="routing_node_id", OtherKey="routing_node_id")]
		public EntitySet<routing_node_postbox> routing_node_postboxes
		{
			get
			{
				return this._routing_node_postboxes;
			}
			set
			{
				this._routing_node_postboxes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_sender", Storage="_routing_node_senders", ThisKey="routing_node_id", OtherKey="routing_node_id")]
		public EntitySet<routing_node_sender> routing_node_senders
		{
			get
			{
				return this._routing_node_senders;
			}
			set
			{
				this._routing_node_senders.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting this reference to null marks the node for deletion at
		/// SubmitChanges, and the CASCADE rule removes it in the database when its routing is
		/// deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_routing_node", Storage="_routing", ThisKey="routing_id", OtherKey="routing_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public routing routing
		{
			get
			{
				return this._routing.Entity;
			}
			set
			{
				routing previousValue = this._routing.Entity;
				// The second test lets a first assignment of the same value go through, so an
				// unloaded reference still gets marked as assigned.
				if (((previousValue != value) 
							|| (this._routing.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this node from the old parent's
						// collection, so that when the removal calls back into this setter the
						// values already match and nothing runs twice.
						this._routing.Entity = null;
						previousValue.routing_nodes.Remove(this);
					}
					this._routing.Entity = value;
					if ((value != null))
					{
						value.routing_nodes.Add(this);
						// Copies the parent's key; for a parent not yet inserted this is 0, and
						// LINQ to SQL fills in the real key through the association when it saves.
						this._routing_id = value.routing_id;
					}
					else
					{
						this._routing_id = default(int);
					}
					this.SendPropertyChanged("routing");
				}
			}
		}
		
		/// <summary>
		/// Unlike routing, this association has no DeleteOnNull, so clearing routing1 only empties
		/// child_routing_id and leaves the node in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_routing_node1", Storage="_routing1", ThisKey="child_routing_id", OtherKey="routing_id", IsForeignKey=true)]
		public routing routing1
		{
			get
			{
				return this._routing1.Entity;
			}
			set
			{
				routing previousValue = this._routing1.Entity;
				if (((previousValue != value) 
							|| (this._routing1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._routing1.Entity = null;
						previousValue.routing_nodes1.Remove(this);
					}
					this._routing1.Entity = value;
					if ((value != null))
					{
						value.routing_nodes1.Add(this);
						this._child_routing_id = value.routing_id;
					}
					else
					{
						// Going back to null, not 0, keeps the column NULL when the child routing
						// is removed.
						this._child_routing_id = default(Nullable<int>);
					}
					this.SendPropertyChanged("routing1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every field or association change so the change tracker can record the old
		/// state; both helpers do nothing when no handler is subscribed.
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
		/// Called by the EntitySet when a row is added; setting the row's routing_node links it
		/// back and fills its routing_node_id.
		/// </summary>
		private void attach_routing_node_apprec_originalmessages(routing_node_apprec_originalmessage entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = this;
		}
		
		/// <summary>
		/// Called by the EntitySet when a row is removed; clearing the back-reference on a child
		/// whose association has DeleteOnNull marks it for deletion.
		/// </summary>
		private void detach_routing_node_apprec_originalmessages(routing_node_apprec_originalmessage entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = null;
		}
		
		private void attach_routing_node_cpas(routing_node_cpa entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = this;
		}
		
		private void detach_routing_node_cpas(routing_node_cpa entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = null;
		}
		
		private void attach_routing_node_defaults(routing_node_default entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = this;
		}
		
		private void detach_routing_node_defaults(routing_node_default entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = null;
		}
		
		private void attach_routing_endpoints(routing_endpoint entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = this;
		}
		
		private void detach_routing_endpoints(routing_endpoint entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = null;
		}
		
		private void attach_routing_node_messagetypes(routing_node_messagetype entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = this;
		}
		
		private void detach_routing_node_messagetypes(routing_node_messagetype entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = null;
		}
		
		private void attach_routing_node_partners(routing_node_partner entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = this;
		}
		
		private void detach_routing_node_partners(routing_node_partner entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = null;
		}
		
		private void attach_routing_node_postboxes(routing_node_postbox entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = this;
		}
		
		private void detach_routing_node_postboxes(routing_node_postbox entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = null;
		}
		
		private void attach_routing_node_senders(routing_node_sender entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = this;
		}
		
		private void detach_routing_node_senders(routing_node_sender entity)
		{
			this.SendPropertyChanging();
			entity.routing_node = null;
		}

		/// <summary>
		/// The node's kind decides the row that holds its condition; its endpoints and child
		/// routing hang below it.
		/// </summary>
		public void populateFromUL(ULroutingNode ms)
		{
			// The type code is stored first, because populateToUL later picks which collection to
			// read from this value alone.
			routing_type = EnumSerializer<enumRoutingType>.convertEnum(ms.RoutingType);
			var messageType = ms as ULroutingNodeMessageType;
			// Each subtype test that matches adds its own rows; rows already present on the node
			// are left as they are, so filling a node twice appends a second set.
			if (messageType != null)
			{
				var row = new routing_node_messagetype();
				// Adding the row first runs attach_routing_node_messagetypes, which links it to
				// this node; each string in MessageTypes then becomes one entry row, so ["A","B"]
				// gives one row with two entries.
				routing_node_messagetypes.Add(row);
				foreach (string type in messageType.MessageTypes)
					row.routing_node_messagetype_entries.Add(new routing_node_messagetype_entry { messagetype = type });
			}
			var partner = ms as ULroutingNodePartner;
			if (partner != null)
			{
				var row = new routing_node_partner();
				routing_node_partners.Add(row);
				foreach (int partnerId in partner.PartnerIds)
					row.routing_node_partner_entries.Add(new routing_node_partner_entry { partner_id = partnerId });
			}
			var postbox = ms as ULroutingNodePostbox;
			// A postbox node whose Postbox is null adds no row, and only PostboxId is stored, not
			// the rest of the postbox object.
			if (postbox != null && postbox.Postbox != null)
				routing_node_postboxes.Add(new routing_node_postbox { postbox_id = postbox.Postbox.PostboxId });
			var sender = ms as ULroutingNodeSenderAddress;
			if (sender != null)
				routing_node_senders.Add(new routing_node_sender { sender_address = sender.SenderAddress });
			var cpa = ms as ULroutingNodeCPAId;
			if (cpa != null)
				routing_node_cpas.Add(new routing_node_cpa { cpa_id = cpa.CPAId });
			var apprec = ms as ULroutingNodeApprecOriginalMessageType;
			if (apprec != null)
			{
				var row = new routing_node_apprec_originalmessage();
				routing_node_apprec_originalmessages.Add(row);
				foreach (string type in apprec.OriginalMessageTypes)
					row.routing_node_apprec_originalmessage_entries.Add(new routing_node_apprec_originalmessage_entry { messagetype = type });
			}
			var defaultNode = ms as ULroutingNodeDefault;
			if (defaultNode != null)
				routing_node_defaults.Add(new routing_node_default { fail = defaultNode.Fail });
			// Each endpoint row is attached to this node before it fills itself, so it already has
			// its parent when routing_endpoint.populateFromUL runs.
			foreach (ULroutingEndpoint endpoint in ms.Endpoints)
			{
				var row = new routing_endpoint();
				routing_endpoints.Add(row);
				row.populateFromUL(endpoint);
			}
			// A new child routing is created on every call; replacing routing1 takes this node out
			// of the previous child's routing_nodes1 without deleting that child, since that
			// association has no DeleteOnNull.
			if (ms.ChildRouting == null)
				this.routing1 = null;
			else
			{
				var child = new routing();
				child.populateFromUL(ms.ChildRouting);
				this.routing1 = child;
			}
		}

		/// <summary>
		/// Builds the model object from routing_type, reading only the collection that belongs to
		/// that type, then appends the endpoints and the child routing, converting the child
		/// recursively.
		/// </summary>
		public ULroutingNode populateToUL()
		{
			ULroutingNode ms;
			switch (EnumSerializer<enumRoutingType>.convertEnum(routing_type))
			{
				case enumRoutingType.MessageType:
					// Entries from every message-type row are flattened into one list, so two rows
					// with one entry each read back as a single list of two.
					ms = new ULroutingNodeMessageType { MessageTypes = routing_node_messagetypes.SelectMany(a => a.routing_node_messagetype_entries).Select(a => a.messagetype).ToList() };
					break;
				case enumRoutingType.Partner:
					ms = new ULroutingNodePartner { PartnerIds = routing_node_partners.SelectMany(a => a.routing_node_partner_entries).Select(a => a.partner_id).ToList() };
					break;
				case enumRoutingType.Postbox:
					// Only the first postbox row counts; with no row the model gets a null
					// Postbox, which populateFromUL also skips on the way back in.
					var postboxRow = routing_node_postboxes.FirstOrDefault();
					ULpostbox postbox = null;
					if (postboxRow != null)
						postbox = postboxRow.postbox != null ? postboxRow.postbox.toUL<postbox, ULpostbox>() : new ULpostbox { PostboxId = postboxRow.postbox_id };
					ms = new ULroutingNodePostbox { Postbox = postbox };
					break;
				case enumRoutingType.SenderAddress:
					// FirstOrDefault yields the type's default value when no sender row exists, so
					// the node is still built rather than failing.
					ms = new ULroutingNodeSenderAddress(routing_node_senders.Select(a => a.sender_address).FirstOrDefault());
					break;
				case enumRoutingType.CPAId:
					ms = new ULroutingNodeCPAId(routing_node_cpas.Select(a => a.cpa_id).FirstOrDefault());
					break;
				case enumRoutingType.AppRecOriginalMessageType:
					ms = new ULroutingNodeApprecOriginalMessageType { OriginalMessageTypes = routing_node_apprec_originalmessages.SelectMany(a => a.routing_node_apprec_originalmessage_entries).Select(a => a.messagetype).ToList() };
					break;
				case enumRoutingType.Default:
					ms = new ULroutingNodeDefault { Fail = routing_node_defaults.Select(a => a.fail).FirstOrDefault() };
					break;
				default:
					// A stored type code that matches none of the cases stops the conversion here,
					// before endpoints or child routing are read.
					throw new ArgumentOutOfRangeException("routing_type", string.Format("Unknown routing node type ({0}).", routing_type));
			}
			// Sorting by the identity key gives the same endpoint order on every load instead of
			// relying on the EntitySet's enumeration order.
			foreach (var row in routing_endpoints.OrderBy(a => a.routing_endpoint_id))
				ms.Endpoints.Add(row.populateToUL());
			if (this.routing1 != null)
				ms.ChildRouting = this.routing1.populateToUL();
			return ms;
		}
	}
}
