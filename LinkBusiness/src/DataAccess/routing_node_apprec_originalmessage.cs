/*
 * Maps dbo.routing_node_apprec_originalmessage, the middle level between a routing node and the
 * list of original message types it matches. Each row belongs to one routing_node through
 * routing_node_id and owns a set of entry rows keyed by its own identity. The routing_node setter
 * and the attach and detach callbacks keep routing_node.routing_node_apprec_originalmessages and
 * this row's entries consistent from either side, raising change events so the DataContext tracks
 * each edit.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_node_apprec_originalmessage")]
	public partial class routing_node_apprec_originalmessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_node_apprec_originalmessage_id;
		
		private int _routing_node_id;
		
		/// <summary>
		/// Created with this object's attach and detach callbacks, so adding an entry here sets
		/// that entry's back-reference and key, and removing one clears them.
		/// </summary>
		private EntitySet<routing_node_apprec_originalmessage_entry> _routing_node_apprec_originalmessage_entries;
		
		private EntityRef<routing_node> _routing_node;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onrouting_node_apprec_originalmessage_idChanging(int value);
    partial void Onrouting_node_apprec_originalmessage_idChanged();
    partial void Onrouting_node_idChanging(int value);
    partial void Onrouting_node_idChanged();
    #endregion
		
		/// <summary>
		/// The parent reference starts unassigned, so routing_node_id can be set directly until the
		/// routing_node property is loaded or assigned.
		/// </summary>
		public routing_node_apprec_originalmessage()
		{
			this._routing_node_apprec_originalmessage_entries = new EntitySet<routing_node_apprec_originalmessage_entry>(new Action<routing_node_apprec_originalmessage_entry>(this.attach_routing_node_apprec_originalmessage_entries), new Action<routing_node_apprec_originalmessage_entry>(this.detach_routing_node_apprec_originalmessage_entries));
			this._routing_node = default(EntityRef<routing_node>);
			OnCreated();
		}
		
		/// <summary>
		/// Filled by the database on insert and read back through AutoSync.OnInsert; entry rows
		/// added before saving hold 0 until LINQ to SQL resolves it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_apprec_originalmessage_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_node_apprec_originalmessage_id
		{
			get
			{
				return this._routing_node_apprec_originalmessage_id;
			}
			set
			{
				if ((this._routing_node_apprec_originalmessage_id != value))
				{
					this.Onrouting_node_apprec_originalmessage_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_apprec_originalmessage_id = value;
					this.SendPropertyChanged("routing_node_apprec_originalmessage_id");
					this.Onrouting_node_apprec_originalmessage_idChanged();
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
					// After the routing_node reference is loaded or assigned, the key must change
					// through that property, otherwise reference and key would disagree.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_apprec_originalmessage_routing_node_apprec_originalmessage_entry", Storage="_routing_node_apprec_originalmessage_entries", ThisKey="routing_node_apprec_originalmessage_id", OtherKey="routing_node_apprec_originalmessage_id")]
		public EntitySet<routing_node_apprec_originalmessage_entry> routing_node_apprec_originalmessage_entries
		{
			get
			{
				return this._routing_node_apprec_originalmessage_entries;
			}
			set
			{
				this._routing_node_apprec_originalmessage_entries.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull means detaching this row from its node marks it for deletion at
		/// SubmitChanges, and CASCADE removes it in the database when the node is deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_apprec_originalmessage", Storage="_routing_node", ThisKey="routing_node_id", OtherKey="routing_node_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public routing_node routing_node
		{
			get
			{
				return this._routing_node.Entity;
			}
			set
			{
				routing_node previousValue = this._routing_node.Entity;
				// Re-entry stops here: when the node's collection calls attach, which sets this
				// property again, Entity already equals value and has been assigned, so the body
				// is skipped.
				if (((previousValue != value) 
							|| (this._routing_node.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._routing_node.Entity = null;
						// Clearing Entity first means the detach callback triggered by Remove
						// finds the reference already null and does not repeat the work.
						previousValue.routing_node_apprec_originalmessages.Remove(this);
					}
					this._routing_node.Entity = value;
					if ((value != null))
					{
						value.routing_node_apprec_originalmessages.Add(this);
						// Copies the node's key, which is 0 while the node is unsaved; for example
						// a row added during populateFromUL on a new node holds 0 here until
						// SubmitChanges.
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
		
		/// <summary>
		/// Runs when an entry is added to the collection, for instance by populateFromUL on
		/// routing_node, linking the entry to this row.
		/// </summary>
		private void attach_routing_node_apprec_originalmessage_entries(routing_node_apprec_originalmessage_entry entity)
		{
			this.SendPropertyChanging();
			entity.routing_node_apprec_originalmessage = this;
		}
		
		/// <summary>
		/// Clearing the entry's back-reference marks it for deletion, because that association is
		/// declared with DeleteOnNull.
		/// </summary>
		private void detach_routing_node_apprec_originalmessage_entries(routing_node_apprec_originalmessage_entry entity)
		{
			this.SendPropertyChanging();
			entity.routing_node_apprec_originalmessage = null;
		}
	}
}
