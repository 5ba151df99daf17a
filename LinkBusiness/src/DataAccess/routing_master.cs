/*
 * Maps one row of dbo.routing_master, which links a routing to a top_routing_id. Only routing_id
 * is tied to an object reference. Its setter pair keeps the reference, the routing's
 * routing_masters set and the key in step, raising PropertyChanging before and PropertyChanged
 * after each change. top_routing_id is a plain integer column with no reference and no guard.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_master")]
	public partial class routing_master : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_master_id;
		
		private int _routing_id;
		
		/// <summary>
		/// Plain key column with no association declared here, so setting it never throws and loads
		/// nothing.
		/// </summary>
		private int _top_routing_id;
		
		private EntityRef<routing> _routing;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onrouting_master_idChanging(int value);
    partial void Onrouting_master_idChanged();
    partial void Onrouting_idChanging(int value);
    partial void Onrouting_idChanged();
    partial void Ontop_routing_idChanging(int value);
    partial void Ontop_routing_idChanged();
    #endregion
		
		public routing_master()
		{
			this._routing = default(EntityRef<routing>);
			OnCreated();
		}
		
		/// <summary>
		/// Database identity; it is 0 on a new row until insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_master_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_master_id
		{
			get
			{
				return this._routing_master_id;
			}
			set
			{
				if ((this._routing_master_id != value))
				{
					this.Onrouting_master_idChanging(value);
					this.SendPropertyChanging();
					this._routing_master_id = value;
					this.SendPropertyChanged("routing_master_id");
					this.Onrouting_master_idChanged();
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
					// Throws when the routing reference is already loaded or assigned; change the
					// link through the routing property instead, so that key and reference agree.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_top_routing_id", DbType="Int NOT NULL")]
		public int top_routing_id
		{
			get
			{
				return this._top_routing_id;
			}
			set
			{
				if ((this._top_routing_id != value))
				{
					this.Ontop_routing_idChanging(value);
					this.SendPropertyChanging();
					this._top_routing_id = value;
					this.SendPropertyChanged("top_routing_id");
					this.Ontop_routing_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Because of DeleteOnNull, setting routing to null marks this row for deletion when
		/// changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_routing_master", Storage="_routing", ThisKey="routing_id", OtherKey="routing_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						// Cleared before Remove so that any callback from the old routing that
						// sets this property to null finds nothing to change and returns early.
						this._routing.Entity = null;
						previousValue.routing_masters.Remove(this);
					}
					this._routing.Entity = value;
					if ((value != null))
					{
						value.routing_masters.Add(this);
						// Written to the field because the routing_id setter would throw now that
						// the reference is assigned; this is 0 for a routing not yet inserted.
						this._routing_id = value.routing_id;
					}
					else
					{
						// With no routing, the key falls back to 0.
						this._routing_id = default(int);
					}
					this.SendPropertyChanged("routing");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each change with the one shared empty-name args instance.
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
