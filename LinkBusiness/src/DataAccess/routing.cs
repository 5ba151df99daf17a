/*
 * Maps a dbo.routing row, the root of a routing tree, and converts it to and from the ULrouting
 * class hierarchy. The routing_type byte selects which ULrouting subclass CreateRouting builds,
 * and routing_nodes holds the nodes owned by this routing, including the default node. Six
 * EntitySets link the rows that refer to this routing, each kept in step by a pair of attach and
 * detach callbacks that set or clear the other side's reference. routing_nodes1 holds the nodes
 * whose child_routing_id points here, so one routing can both own nodes and be the child of other
 * nodes.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing")]
	public partial class routing : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_id;
		
		/// <summary>
		/// Stored form of enumRoutingType, converted through EnumSerializer in both directions.
		/// </summary>
		private byte _routing_type;
		
		private EntitySet<org> _orgs;
		
		private EntitySet<postbox> _postboxes;
		
		private EntitySet<routing_master> _routing_masters;
		
		private EntitySet<routing_node> _routing_nodes;
		
		/// <summary>
		/// A second set of routing_node rows, matched on child_routing_id rather than routing_id;
		/// its callbacks set routing1, not routing.
		/// </summary>
		private EntitySet<routing_node> _routing_nodes1;
		
		private EntitySet<integration> _integrations;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onrouting_idChanging(int value);
    partial void Onrouting_idChanged();
    partial void Onrouting_typeChanging(byte value);
    partial void Onrouting_typeChanged();
    #endregion
		
		public routing()
		{
			this._orgs = new EntitySet<org>(new Action<org>(this.attach_orgs), new Action<org>(this.detach_orgs));
			this._postboxes = new EntitySet<postbox>(new Action<postbox>(this.attach_postboxes), new Action<postbox>(this.detach_postboxes));
			this._routing_masters = new EntitySet<routing_master>(new Action<routing_master>(this.attach_routing_masters), new Action<routing_master>(this.detach_routing_masters));
			this._routing_nodes = new EntitySet<routing_node>(new Action<routing_node>(this.attach_routing_nodes), new Action<routing_node>(this.detach_routing_nodes));
			this._routing_nodes1 = new EntitySet<routing_node>(new Action<routing_node>(this.attach_routing_nodes1), new Action<routing_node>(this.detach_routing_nodes1));
			this._integrations = new EntitySet<integration>(new Action<integration>(this.attach_integrations), new Action<integration>(this.detach_integrations));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_org", Storage="_orgs", ThisKey="routing_id", OtherKey="routing_id")]
		public EntitySet<org> orgs
		{
			get
			{
				return this._orgs;
			}
			set
			{
				// Assign keeps the same EntitySet instance and its callbacks while it replaces the
				// contents.
				this._orgs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_postbox", Storage="_postboxes", ThisKey="routing_id", OtherKey="routing_id")]
		public EntitySet<postbox> postboxes
		{
			get
			{
				return this._postboxes;
			}
			set
			{
				this._postboxes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_routing_master", Storage="_routing_masters", ThisKey="routing_id", OtherKey="routing_id")]
		public EntitySet<routing_master> routing_masters
		{
			get
			{
				return this._routing_masters;
			}
			set
			{
				this._routing_masters.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_routing_node", Storage="_routing_nodes", ThisKey="routing_id", OtherKey="routing_id")]
		public EntitySet<routing_node> routing_nodes
		{
			get
			{
				return this._routing_nodes;
			}
			set
			{
				this._routing_nodes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_routing_node1", Storage="_routing_nodes1", ThisKey="routing_id", OtherKey="child_routing_id")]
		public EntitySet<routing_node> routing_nodes1
		{
			get
			{
				return this._routing_nodes1;
			}
			set
			{
				this._routing_nodes1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_integration", Storage="_integrations", ThisKey="routing_id", OtherKey="routing_id")]
		public EntitySet<integration> integrations
		{
			get
			{
				return this._integrations;
			}
			set
			{
				this._integrations.Assign(value);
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
		
		private void attach_orgs(org entity)
		{
			this.SendPropertyChanging();
			entity.routing = this;
		}
		
		private void detach_orgs(org entity)
		{
			this.SendPropertyChanging();
			entity.routing = null;
		}
		
		private void attach_postboxes(postbox entity)
		{
			this.SendPropertyChanging();
			// The postbox's routing setter records this routing and copies its routing_id into the
			// postbox.
			entity.routing = this;
		}
		
		private void detach_postboxes(postbox entity)
		{
			this.SendPropertyChanging();
			// Leaves the postbox with routing_id null; the postbox association has no
			// DeleteOnNull, so the postbox is kept.
			entity.routing = null;
		}
		
		private void attach_routing_masters(routing_master entity)
		{
			this.SendPropertyChanging();
			entity.routing = this;
		}
		
		private void detach_routing_masters(routing_master entity)
		{
			this.SendPropertyChanging();
			entity.routing = null;
		}
		
		private void attach_routing_nodes(routing_node entity)
		{
			this.SendPropertyChanging();
			entity.routing = this;
		}
		
		private void detach_routing_nodes(routing_node entity)
		{
			this.SendPropertyChanging();
			entity.routing = null;
		}
		
		private void attach_routing_nodes1(routing_node entity)
		{
			this.SendPropertyChanging();
			// Nodes in routing_nodes1 refer to this routing as their child routing, so the
			// callback sets routing1.
			entity.routing1 = this;
		}
		
		private void detach_routing_nodes1(routing_node entity)
		{
			this.SendPropertyChanging();
			entity.routing1 = null;
		}
		
		private void attach_integrations(integration entity)
		{
			this.SendPropertyChanging();
			entity.routing = this;
		}
		
		private void detach_integrations(integration entity)
		{
			this.SendPropertyChanging();
			entity.routing = null;
		}

		/// <summary>
		/// The routing tree: its nodes in order, then the default node, each node with its
		/// endpoints and its child routing. The nodes of a stored routing are replaced.
		/// </summary>
		public void populateFromUL(ULrouting ms)
		{
			routing_type = EnumSerializer<enumRoutingType>.convertEnum(ms.RoutingType);
			// Clear runs detach_routing_nodes on each node and sets its routing to null before the
			// new nodes are added.
			routing_nodes.Clear();
			// ms.RoutingNodes must not be null, or the foreach throws NullReferenceException.
			foreach (ULroutingNode node in ms.RoutingNodes)
			{
				var row = new routing_node();
				// The row is added before it is populated, so attach_routing_nodes has already set
				// its routing while populateFromUL fills it.
				routing_nodes.Add(row);
				row.populateFromUL(node);
			}
			// The default node is always added last, after the ordinary nodes; for example, two
			// nodes in ms give three rows.
			var defaultRow = new routing_node();
			routing_nodes.Add(defaultRow);
			defaultRow.populateFromUL(ms.DefaultNode);
		}

		public ULrouting populateToUL()
		{
			ULrouting ms = CreateRouting(EnumSerializer<enumRoutingType>.convertEnum(routing_type));
			// Nodes come back in ascending routing_node_id order, which matches the list order
			// only as far as the ids follow the order in which rows were inserted.
			foreach (var row in routing_nodes.OrderBy(a => a.routing_node_id))
			{
				ULroutingNode node = row.populateToUL();
				// Any node that converts to ULroutingNodeDefault becomes DefaultNode, and with
				// several the last in id order wins; for example, ids 3, 5 and 7 with 5 as the
				// default give RoutingNodes [3, 7] and DefaultNode 5.
				var defaultNode = node as ULroutingNodeDefault;
				if (defaultNode != null)
					ms.DefaultNode = defaultNode;
				else
					ms.RoutingNodes.Add(node);
			}
			return ms;
		}

		/// <summary>
		/// Maps each handled enumRoutingType to a fresh ULrouting subclass, which populateToUL then
		/// fills with nodes.
		/// </summary>
		private static ULrouting CreateRouting(enumRoutingType type)
		{
			switch (type)
			{
				case enumRoutingType.Postbox: return new ULroutingPostbox();
				case enumRoutingType.SenderAddress: return new ULroutingSenderAddress();
				case enumRoutingType.CPAId: return new ULroutingCpaId();
				case enumRoutingType.DirectLink: return new ULroutingDirectLink();
				case enumRoutingType.PayloadImplicit: return new ULroutingPayloadImplicit();
				case enumRoutingType.MessageType: return new ULroutingMessageType();
				case enumRoutingType.Partner: return new ULroutingPartner();
				case enumRoutingType.AppRecOriginalMessageType: return new ULroutingAppRecOriginalMessageType();
				case enumRoutingType.FenreRel: return new ULroutingFenreRel();
				case enumRoutingType.AppRecReturnToSender: return new ULroutingAppRecReturnToSender();
				case enumRoutingType.Null: return new ULroutingNull();
			}
			// Any value without a case, such as a stored byte that no case handles, ends here, and
			// the message includes the value.
			throw new ArgumentOutOfRangeException("type", string.Format("Unknown routing type ({0}).", type));
		}
	}
}
