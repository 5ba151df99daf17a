/*
 * Maps one row of dbo.routing_endpoint_partner, which ties a routing_endpoint to a partner and,
 * optionally, to a partner agreement held only as a nullable key. The endpoint and partner links
 * each pair an object reference with a foreign-key column. The reference setters update the key
 * and both sides' collections, and the key setters throw once the reference is loaded or assigned.
 * routing_endpoint.populateFromUL adds these rows, and populateToUL reads the first one, using
 * partner_agreement_id to pick or build the agreement.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_endpoint_partner")]
	public partial class routing_endpoint_partner : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_endpoint_partner_id;
		
		private int _routing_endpoint_id;
		
		private int _partner_id;
		
		/// <summary>
		/// Null leaves PartnerAgreement unset in routing_endpoint.populateToUL. This key has no
		/// object reference, so its setter has no foreign-key guard.
		/// </summary>
		private System.Nullable<int> _partner_agreement_id;
		
		private EntityRef<routing_endpoint> _routing_endpoint;
		
		private EntityRef<partner> _partner;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onrouting_endpoint_partner_idChanging(int value);
    partial void Onrouting_endpoint_partner_idChanged();
    partial void Onrouting_endpoint_idChanging(int value);
    partial void Onrouting_endpoint_idChanged();
    partial void Onpartner_idChanging(int value);
    partial void Onpartner_idChanged();
    partial void Onpartner_agreement_idChanging(System.Nullable<int> value);
    partial void Onpartner_agreement_idChanged();
    #endregion
		
		public routing_endpoint_partner()
		{
			this._routing_endpoint = default(EntityRef<routing_endpoint>);
			this._partner = default(EntityRef<partner>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key; it is 0 on a new row until insert fills it from the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_endpoint_partner_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_endpoint_partner_id
		{
			get
			{
				return this._routing_endpoint_partner_id;
			}
			set
			{
				if ((this._routing_endpoint_partner_id != value))
				{
					this.Onrouting_endpoint_partner_idChanging(value);
					this.SendPropertyChanging();
					this._routing_endpoint_partner_id = value;
					this.SendPropertyChanged("routing_endpoint_partner_id");
					this.Onrouting_endpoint_partner_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_endpoint_id", DbType="Int NOT NULL")]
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
					// Throws once the endpoint reference is loaded or assigned, because the raw
					// key would then disagree with it; change routing_endpoint instead.
					if (this._routing_endpoint.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onrouting_endpoint_idChanging(value);
					this.SendPropertyChanging();
					this._routing_endpoint_id = value;
					this.SendPropertyChanged("routing_endpoint_id");
					this.Onrouting_endpoint_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_id", DbType="Int NOT NULL")]
		public int partner_id
		{
			get
			{
				return this._partner_id;
			}
			set
			{
				if ((this._partner_id != value))
				{
					// Same guard for the partner link: with a loaded or assigned partner, assign
					// the partner property rather than the key.
					if (this._partner.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onpartner_idChanging(value);
					this.SendPropertyChanging();
					this._partner_id = value;
					this.SendPropertyChanged("partner_id");
					this.Onpartner_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_agreement_id", DbType="Int")]
		public System.Nullable<int> partner_agreement_id
		{
			get
			{
				return this._partner_agreement_id;
			}
			set
			{
				// Nullable comparison: null against 5 counts as different and null against null as
				// equal, so assigning null twice raises events only once.
				if ((this._partner_agreement_id != value))
				{
					this.Onpartner_agreement_idChanging(value);
					this.SendPropertyChanging();
					this._partner_agreement_id = value;
					this.SendPropertyChanged("partner_agreement_id");
					this.Onpartner_agreement_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Because of DeleteOnNull, removing this row from its endpoint's set marks it for deletion
		/// on submit, since the detach callback sets this property to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_endpoint_routing_endpoint_partner", Storage="_routing_endpoint", ThisKey="routing_endpoint_id", OtherKey="routing_endpoint_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public routing_endpoint routing_endpoint
		{
			get
			{
				return this._routing_endpoint.Entity;
			}
			set
			{
				routing_endpoint previousValue = this._routing_endpoint.Entity;
				if (((previousValue != value) 
							|| (this._routing_endpoint.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that the old endpoint's detach callback, which
						// sets this property to null, sees no change and stops.
						this._routing_endpoint.Entity = null;
						previousValue.routing_endpoint_partners.Remove(this);
					}
					this._routing_endpoint.Entity = value;
					if ((value != null))
					{
						value.routing_endpoint_partners.Add(this);
						// Copied into the field because the key setter now throws; this copies 0
						// when the endpoint has not been inserted yet.
						this._routing_endpoint_id = value.routing_endpoint_id;
					}
					else
					{
						this._routing_endpoint_id = default(int);
					}
					this.SendPropertyChanged("routing_endpoint");
				}
			}
		}
		
		/// <summary>
		/// No DeleteOnNull here: clearing partner only resets partner_id to 0 and keeps the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_routing_endpoint_partner", Storage="_partner", ThisKey="partner_id", OtherKey="partner_id", IsForeignKey=true)]
		public partner partner
		{
			get
			{
				return this._partner.Entity;
			}
			set
			{
				partner previousValue = this._partner.Entity;
				if (((previousValue != value) 
							|| (this._partner.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._partner.Entity = null;
						previousValue.routing_endpoint_partners.Remove(this);
					}
					this._partner.Entity = value;
					if ((value != null))
					{
						// Keeps the partner's routing_endpoint_partners collection in step with
						// this reference.
						value.routing_endpoint_partners.Add(this);
						this._partner_id = value.partner_id;
					}
					else
					{
						this._partner_id = default(int);
					}
					this.SendPropertyChanged("partner");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each change with the shared empty-name args, so subscribers learn that an
		/// edit is coming but not which property it touches.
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
