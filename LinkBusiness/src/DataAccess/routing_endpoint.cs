/*
 * Maps one row of dbo.routing_endpoint for LINQ to SQL and converts it to and from the
 * ULroutingEndpoint classes. Each endpoint belongs to one routing_node and owns two child sets:
 * integration rows and partner rows. Setters on both sides of each link call each other, so that
 * object references, child collections and foreign-key columns stay in step. Each change raises
 * PropertyChanging before it and PropertyChanged after it. populateFromUL fills the entity from a
 * UL object, and populateToUL builds a UL object from endpoint_type and the first row of the
 * matching child set.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_endpoint")]
	public partial class routing_endpoint : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty property name is sent on every PropertyChanging
		/// event, so no allocation is made per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_endpoint_id;
		
		private int _routing_node_id;
		
		private byte _endpoint_type;
		
		private EntitySet<routing_endpoint_integration> _routing_endpoint_integrations;
		
		private EntitySet<routing_endpoint_partner> _routing_endpoint_partners;
		
		/// <summary>
		/// Holds the parent node once it is loaded or assigned; from then on, routing_node_id can
		/// only change through the routing_node property.
		/// </summary>
		private EntityRef<routing_node> _routing_node;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onrouting_endpoint_idChanging(int value);
    partial void Onrouting_endpoint_idChanged();
    partial void Onrouting_node_idChanging(int value);
    partial void Onrouting_node_idChanged();
    partial void Onendpoint_typeChanging(byte value);
    partial void Onendpoint_typeChanged();
    #endregion
		
		public routing_endpoint()
		{
			// The callbacks run when an item is added to or removed from a set, and they set that
			// item's routing_endpoint back-reference. Adding a child here therefore also sets the
			// child's parent and foreign key.
			this._routing_endpoint_integrations = new EntitySet<routing_endpoint_integration>(new Action<routing_endpoint_integration>(this.attach_routing_endpoint_integrations), new Action<routing_endpoint_integration>(this.detach_routing_endpoint_integrations));
			this._routing_endpoint_partners = new EntitySet<routing_endpoint_partner>(new Action<routing_endpoint_partner>(this.attach_routing_endpoint_partners), new Action<routing_endpoint_partner>(this.detach_routing_endpoint_partners));
			this._routing_node = default(EntityRef<routing_node>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key that the database fills in on insert; on a new entity it stays 0 until
		/// changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_endpoint_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_endpoint_id
		{
			get
			{
				return this._routing_endpoint_id;
			}
			set
			{
				if ((this._routing_endpoint_id != value))
				{
					this.Onrouting_endpoint_idChanging(value);
					this.SendPropertyChanging();
					this._routing_endpoint_id = value;
					this.SendPropertyChanged("routing_endpoint_id");
					this.Onrouting_endpoint_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_id", DbType="Int NOT NULL")]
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
					// Once the routing_node reference is loaded or assigned, a raw key change
					// would disagree with it, so it throws; assign routing_node instead.
					if (this._routing_node.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onrouting_node_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_id = value;
					this.SendPropertyChanged("routing_node_id");
					this.Onrouting_node_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endpoint_type", DbType="TinyInt NOT NULL")]
		public byte endpoint_type
		{
			get
			{
				return this._endpoint_type;
			}
			set
			{
				if ((this._endpoint_type != value))
				{
					this.Onendpoint_typeChanging(value);
					this.SendPropertyChanging();
					this._endpoint_type = value;
					this.SendPropertyChanged("endpoint_type");
					this.Onendpoint_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_endpoint_routing_endpoint_integration", Storage="_routing_endpoint_integrations", ThisKey="routing_endpoint_id", OtherKey="routing_endpoint_id")]
		public EntitySet<routing_endpoint_integration> routing_endpoint_integrations
		{
			get
			{
				return this._routing_endpoint_integrations;
			}
			set
			{
				// Assign keeps this set instance, with its attach and detach callbacks, and
				// replaces only its contents.
				this._routing_endpoint_integrations.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_endpoint_routing_endpoint_partner", Storage="_routing_endpoint_partners", ThisKey="routing_endpoint_id", OtherKey="routing_endpoint_id")]
		public EntitySet<routing_endpoint_partner> routing_endpoint_partners
		{
			get
			{
				return this._routing_endpoint_partners;
			}
			set
			{
				this._routing_endpoint_partners.Assign(value);
			}
		}
		
		/// <summary>
		/// Because of DeleteOnNull, setting routing_node to null marks this endpoint for deletion
		/// when changes are submitted, rather than leaving it without a node.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_endpoint", Storage="_routing_node", ThisKey="routing_node_id", OtherKey="routing_node_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public routing_node routing_node
		{
			get
			{
				return this._routing_node.Entity;
			}
			set
			{
				routing_node previousValue = this._routing_node.Entity;
				if (((previousValue != value) 
							|| (this._routing_node.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that the old node's remove
						// callback, which sets this property back to null, finds nothing to change
						// and does not recurse.
						this._routing_node.Entity = null;
						previousValue.routing_endpoints.Remove(this);
					}
					this._routing_node.Entity = value;
					if ((value != null))
					{
						value.routing_endpoints.Add(this);
						// The field is written directly because the routing_node_id setter would
						// throw now that the reference is assigned; for a node not yet inserted,
						// this copies 0.
						this._routing_node_id = value.routing_node_id;
					}
					else
					{
						this._routing_node_id = default(int);
					}
					this.SendPropertyChanged("routing_node");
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
		
		private void attach_routing_endpoint_integrations(routing_endpoint_integration entity)
		{
			this.SendPropertyChanging();
			entity.routing_endpoint = this;
		}
		
		private void detach_routing_endpoint_integrations(routing_endpoint_integration entity)
		{
			this.SendPropertyChanging();
			entity.routing_endpoint = null;
		}
		
		private void attach_routing_endpoint_partners(routing_endpoint_partner entity)
		{
			this.SendPropertyChanging();
			entity.routing_endpoint = this;
		}
		
		private void detach_routing_endpoint_partners(routing_endpoint_partner entity)
		{
			this.SendPropertyChanging();
			entity.routing_endpoint = null;
		}

		/// <summary>
		/// An integration endpoint keeps the integration's key, a partner endpoint the partner's
		/// and the agreement's.
		/// </summary>
		public void populateFromUL(ULroutingEndpoint ms)
		{
			// The type is stored as its byte column value; which child row is added below depends
			// on the runtime type of ms, not on this value.
			endpoint_type = EnumSerializer<enumEndpointType>.convertEnum(ms.EndpointType);
			var integration = ms as ULroutingEndpointIntegration;
			if (integration != null && integration.Integration != null)
				routing_endpoint_integrations.Add(new routing_endpoint_integration { integration_id = integration.Integration.IntegrationId });
			// Each call adds new child rows without clearing existing ones, so repeated calls can
			// leave duplicates. partner_id comes from Partner when it is set and otherwise from
			// PartnerAgreement, so at least one of the two must be non-null; with no agreement,
			// the agreement key stays null.
			var partner = ms as ULroutingEndpointPartnerAgreement;
			if (partner != null)
				routing_endpoint_partners.Add(new routing_endpoint_partner
					{
						partner_id = partner.Partner != null ? partner.Partner.PartnerId : partner.PartnerAgreement.PartnerId,
						partner_agreement_id = partner.PartnerAgreement == null ? (int?)null : partner.PartnerAgreement.PartnerAgreementId
					});
		}

		/// <summary>
		/// The integration, partner and agreement come from their rows when those are loaded;
		/// otherwise only their keys are set.
		/// </summary>
		public ULroutingEndpoint populateToUL()
		{
			// Any type other than Integration is read as a partner endpoint, so the result's class
			// follows endpoint_type, not which child rows exist.
			if (EnumSerializer<enumEndpointType>.convertEnum(endpoint_type) == enumEndpointType.Integration)
			{
				// Only the first child row is used; with none, Integration is left unset.
				var row = routing_endpoint_integrations.FirstOrDefault();
				var ms = new ULroutingEndpointIntegration();
				if (row != null)
					ms.Integration = row.integration != null ? row.integration.toUL<integration, ULintegration>() : new ULintegration { IntegrationId = row.integration_id };
				return ms;
			}
			var partnerRow = routing_endpoint_partners.FirstOrDefault();
			var endpoint = new ULroutingEndpointPartnerAgreement();
			if (partnerRow != null)
			{
				endpoint.Partner = partnerRow.partner != null ? partnerRow.partner.toUL<partner, ULpartner>() : new ULpartner { PartnerId = partnerRow.partner_id };
				// When the converted partner carries an agreement list, the agreement is looked up
				// by id. Example: partner_agreement_id 7 with agreements 3 and 7 yields the
				// agreement with id 7.
				if (partnerRow.partner_agreement_id.HasValue && endpoint.Partner.PartnerAgreements != null)
					endpoint.PartnerAgreement = endpoint.Partner.PartnerAgreements.FirstOrDefault(a => a.PartnerAgreementId == partnerRow.partner_agreement_id.Value);
				// Falls back to a plain agreement holding only the two keys when the id was not
				// found or there was no list, e.g. id 7 against a list holding only 3 and 5.
				if (endpoint.PartnerAgreement == null && partnerRow.partner_agreement_id.HasValue)
					endpoint.PartnerAgreement = new ULPartnerAgreementPlain { PartnerAgreementId = partnerRow.partner_agreement_id.Value, PartnerId = partnerRow.partner_id };
			}
			return endpoint;
		}
	}
}
