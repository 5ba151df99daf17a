/*
 * Maps one row of dbo.routing_endpoint_integration, which ties one routing_endpoint to one
 * integration. Each link is held as an object reference plus a foreign-key column. The reference
 * setters keep the key, the other side's child set and this object in step, and the key setters
 * refuse changes once the matching reference is loaded or assigned.
 * routing_endpoint.populateFromUL creates these rows by adding them to an endpoint's set, and
 * populateToUL reads the first one back.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_endpoint_integration")]
	public partial class routing_endpoint_integration : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args sent on every PropertyChanging event, so no allocation is made
		/// per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_endpoint_integration_id;
		
		private int _routing_endpoint_id;
		
		private int _integration_id;
		
		/// <summary>
		/// Parent endpoint; it is assigned when this row is added to the endpoint's
		/// routing_endpoint_integrations set, whose attach callback sets this property.
		/// </summary>
		private EntityRef<routing_endpoint> _routing_endpoint;
		
		private EntityRef<integration> _integration;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onrouting_endpoint_integration_idChanging(int value);
    partial void Onrouting_endpoint_integration_idChanged();
    partial void Onrouting_endpoint_idChanging(int value);
    partial void Onrouting_endpoint_idChanged();
    partial void Onintegration_idChanging(int value);
    partial void Onintegration_idChanged();
    #endregion
		
		public routing_endpoint_integration()
		{
			this._routing_endpoint = default(EntityRef<routing_endpoint>);
			this._integration = default(EntityRef<integration>);
			OnCreated();
		}
		
		/// <summary>
		/// Database identity; it stays 0 on a new row until insert, when AutoSync reads the
		/// generated value back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_endpoint_integration_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_endpoint_integration_id
		{
			get
			{
				return this._routing_endpoint_integration_id;
			}
			set
			{
				if ((this._routing_endpoint_integration_id != value))
				{
					this.Onrouting_endpoint_integration_idChanging(value);
					this.SendPropertyChanging();
					this._routing_endpoint_integration_id = value;
					this.SendPropertyChanged("routing_endpoint_integration_id");
					this.Onrouting_endpoint_integration_idChanged();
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
					// A raw key change would contradict an already loaded or assigned endpoint
					// reference, so it throws; assign routing_endpoint instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_id", DbType="Int NOT NULL")]
		public int integration_id
		{
			get
			{
				return this._integration_id;
			}
			set
			{
				if ((this._integration_id != value))
				{
					if (this._integration.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onintegration_idChanging(value);
					this.SendPropertyChanging();
					this._integration_id = value;
					this.SendPropertyChanged("integration_id");
					this.Onintegration_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Because of DeleteOnNull, clearing the endpoint marks this row for deletion on submit.
		/// The endpoint's detach callback clears it when this row is removed from the endpoint's
		/// set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_endpoint_routing_endpoint_integration", Storage="_routing_endpoint", ThisKey="routing_endpoint_id", OtherKey="routing_endpoint_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						// Cleared first so that the old endpoint's remove callback, which sets
						// this property back to null, finds it already null and returns without
						// recursing.
						this._routing_endpoint.Entity = null;
						previousValue.routing_endpoint_integrations.Remove(this);
					}
					this._routing_endpoint.Entity = value;
					if ((value != null))
					{
						value.routing_endpoint_integrations.Add(this);
						// Written to the field because the key setter would throw once the
						// reference is set; an endpoint not yet inserted still has key 0 here.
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
		/// Unlike the endpoint link, this one has no DeleteOnNull, so setting integration to null
		/// resets integration_id to 0 rather than marking the row for deletion.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_routing_endpoint_integration", Storage="_integration", ThisKey="integration_id", OtherKey="integration_id", IsForeignKey=true)]
		public integration integration
		{
			get
			{
				return this._integration.Entity;
			}
			set
			{
				integration previousValue = this._integration.Entity;
				if (((previousValue != value) 
							|| (this._integration.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._integration.Entity = null;
						previousValue.routing_endpoint_integrations.Remove(this);
					}
					this._integration.Entity = value;
					if ((value != null))
					{
						// Keeps the integration's collection of these rows in step with the
						// reference.
						value.routing_endpoint_integrations.Add(this);
						this._integration_id = value.integration_id;
					}
					else
					{
						this._integration_id = default(int);
					}
					this.SendPropertyChanged("integration");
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
	}
}
