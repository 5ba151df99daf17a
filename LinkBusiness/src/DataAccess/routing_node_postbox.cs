/*
 * Maps one row of the dbo.routing_node_postbox table for LINQ to SQL, linking one routing node to
 * one postbox by two integer foreign keys plus a database-generated identity key. Every setter
 * raises PropertyChanging before and PropertyChanged after a real change, so change tracking can
 * note the entity before it is altered. The two association setters keep both sides in step: they
 * take this row out of the old parent's routing_node_postboxes, add it to the new parent's, and
 * copy that parent's key into the matching foreign-key field. Once an association has been loaded
 * or assigned, its raw key setter throws, so the key can then only change through the entity
 * reference.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_node_postbox")]
	public class routing_node_postbox : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Identity primary key. AutoSync.OnInsert has LINQ to SQL read the generated value back
		/// after insert, so a new unsaved row holds 0 here.
		/// </summary>
		private System.Int32 _routing_node_postbox_id;
		
		private System.Int32 _routing_node_id;
		
		private System.Int32 _postbox_id;
		
		private EntityRef<postbox> _postbox;
		
		private EntityRef<routing_node> _routing_node;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_postbox_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_node_postbox_id
		{
			get
			{
				return this._routing_node_postbox_id;
			}
			set
			{
				// Assigning the same value is a no-op: no events fire and the entity is not marked
				// as changed.
				if ((this._routing_node_postbox_id != value))
				{
					this.SendPropertyChanging();
					this._routing_node_postbox_id = value;
					this.SendPropertyChanged("routing_node_postbox_id");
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
					// Once routing_node has been loaded or assigned, changing only the key would
					// leave key and entity disagreeing, so this throws; assign routing_node
					// instead.
					if (this._routing_node.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._routing_node_id = value;
					this.SendPropertyChanged("routing_node_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_postbox_id", DbType="Int NOT NULL")]
		public int postbox_id
		{
			get
			{
				return this._postbox_id;
			}
			set
			{
				if ((this._postbox_id != value))
				{
					// Same rule as routing_node_id: once postbox is loaded or assigned, change the
					// key only by assigning postbox.
					if (this._postbox.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._postbox_id = value;
					this.SendPropertyChanged("postbox_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="postbox_routing_node_postbox", Storage="_postbox", ThisKey="postbox_id", OtherKey="postbox_id", IsForeignKey=true)]
		public postbox postbox
		{
			get
			{
				return this._postbox.Entity;
			}
			set
			{
				postbox previousValue = this._postbox.Entity;
				// The second test lets the very first assignment through even when it equals the
				// current value, such as null on a fresh row, so the reference becomes marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._postbox.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is updated,
						// so during that update this row no longer points at the old parent.
						this._postbox.Entity = null;
						previousValue.routing_node_postboxes.Remove(this);
					}
					this._postbox.Entity = value;
					if ((value != null))
					{
						value.routing_node_postboxes.Add(this);
						// The key is written to the field directly because the postbox_id setter
						// would now throw, the reference having just been assigned.
						this._postbox_id = value.postbox_id;
					}
					else
					{
						// With no parent the key falls back to 0.
						this._postbox_id = default(int);
					}
					this.SendPropertyChanged("postbox");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting routing_node to null and submitting deletes this row
		/// instead of leaving it without a node; DeleteRule records a cascading delete for the
		/// foreign key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_postbox", Storage="_routing_node", ThisKey="routing_node_id", OtherKey="routing_node_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						this._routing_node.Entity = null;
						previousValue.routing_node_postboxes.Remove(this);
					}
					this._routing_node.Entity = value;
					if ((value != null))
					{
						value.routing_node_postboxes.Add(this);
						// As with postbox, the field is set directly, bypassing the throwing
						// routing_node_id setter.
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

		/// <summary>
		/// A default EntityRef is neither loaded nor assigned, so both key setters work freely
		/// until an association is set or loaded.
		/// </summary>
		public routing_node_postbox()
		{
			this._postbox = default(EntityRef<postbox>);
			this._routing_node = default(EntityRef<routing_node>);
		}

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The shared static args carry an empty property name, so listeners learn only
				// that some property is about to change, not which one.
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
