/*
 * Maps each row of the dbo.routing_node_cpa table, which pairs a routing_node with a cpa_id
 * string, to an object that LINQ to SQL can track. Each column setter does nothing when the value
 * is unchanged. Otherwise it calls the matching Changing hook, raises PropertyChanging, stores the
 * value, raises PropertyChanged and then calls the Changed hook. The routing_node association
 * keeps both sides in step: assigning it moves this row between the old and the new node's
 * routing_node_cpas collections and copies the node's key into routing_node_id. Once the
 * association is loaded or assigned, routing_node_id can no longer be changed directly.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_node_cpa")]
	public partial class routing_node_cpa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, reused by every PropertyChanging event,
		/// so raising it allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_node_cpa_id;
		
		private int _routing_node_id;
		
		private string _cpa_id;
		
		/// <summary>
		/// The referenced node; its key is mirrored in _routing_node_id, which the routing_node
		/// setter keeps equal to it.
		/// </summary>
		private EntityRef<routing_node> _routing_node;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onrouting_node_cpa_idChanging(int value);
    partial void Onrouting_node_cpa_idChanged();
    partial void Onrouting_node_idChanging(int value);
    partial void Onrouting_node_idChanged();
    partial void Oncpa_idChanging(string value);
    partial void Oncpa_idChanged();
    #endregion
		
		public routing_node_cpa()
		{
			// Starts the reference in its default, unassigned state, so routing_node_id can still
			// be set directly until the association is loaded or assigned.
			this._routing_node = default(EntityRef<routing_node>);
			OnCreated();
		}
		
		/// <summary>
		/// The database fills this IDENTITY key. AutoSync.OnInsert reads the new value back after
		/// an insert, so a new object holds 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_cpa_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_node_cpa_id
		{
			get
			{
				return this._routing_node_cpa_id;
			}
			set
			{
				// Equal values return early, so assigning the same id raises no events and calls
				// no hooks.
				if ((this._routing_node_cpa_id != value))
				{
					this.Onrouting_node_cpa_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_cpa_id = value;
					this.SendPropertyChanged("routing_node_cpa_id");
					this.Onrouting_node_cpa_idChanged();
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
					// Once the reference holds a node, the key may change only through
					// routing_node; a different id here throws
					// ForeignKeyReferenceAlreadyHasValueException, so the key and the object
					// cannot disagree.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cpa_id", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string cpa_id
		{
			get
			{
				return this._cpa_id;
			}
			set
			{
				// The != operator compares string contents, so assigning an equal string raises no
				// events.
				if ((this._cpa_id != value))
				{
					this.Oncpa_idChanging(value);
					this.SendPropertyChanging();
					this._cpa_id = value;
					this.SendPropertyChanged("cpa_id");
					this.Oncpa_idChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes LINQ to SQL delete this row on submit when the reference is set to
		/// null, instead of keeping a row with no node.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_cpa", Storage="_routing_node", ThisKey="routing_node_id", OtherKey="routing_node_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public routing_node routing_node
		{
			get
			{
				return this._routing_node.Entity;
			}
			set
			{
				routing_node previousValue = this._routing_node.Entity;
				// Also proceeds when nothing has been loaded or assigned yet, so a first
				// assignment is recorded even when it is null.
				if (((previousValue != value) 
							|| (this._routing_node.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row leaves the old node's
						// collection, so it never points at a node that no longer lists it.
						this._routing_node.Entity = null;
						previousValue.routing_node_cpas.Remove(this);
					}
					this._routing_node.Entity = value;
					if ((value != null))
					{
						value.routing_node_cpas.Add(this);
						// Writes the field directly rather than going through the routing_node_id
						// setter, whose guard would now throw. Example: a node whose
						// routing_node_id is 7 sets this row's key to 7.
						this._routing_node_id = value.routing_node_id;
					}
					else
					{
						// A null node resets the key to 0, and DeleteOnNull then removes the row
						// on submit.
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
	}
}
