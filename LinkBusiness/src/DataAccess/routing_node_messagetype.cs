/*
 * Maps four database tables to LINQ to SQL entity classes: message-type groups and their string
 * entries, and partner groups and their partner entries, with each group belonging to a
 * routing_node. Each child keeps an integer foreign key alongside an EntityRef to its parent, and
 * each parent keeps an EntitySet of children. Setting either side of a link updates the other side
 * and copies the parent's key into the child. Every write raises PropertyChanging before the field
 * changes and PropertyChanged after it, which is what a DataContext needs in order to track edits
 * and submit them.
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_node_messagetype")]
	public partial class routing_node_messagetype : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// listeners are told only that something is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_node_messagetype_id;
		
		private int _routing_node_id;
		
		/// <summary>
		/// Child entries whose routing_node_messagetype_id equals this row's key; the constructor
		/// wires its add and remove callbacks.
		/// </summary>
		private EntitySet<routing_node_messagetype_entry> _routing_node_messagetype_entries;
		
		/// <summary>
		/// Starts as default, meaning neither loaded nor assigned, which is what lets
		/// routing_node_id be written freely until the parent is touched.
		/// </summary>
		private EntityRef<routing_node> _routing_node;
		
		/// <summary>
		/// Optional hooks; if no other part of the partial class implements them, the calls below
		/// are removed by the compiler.
		/// </summary>
		partial void Onrouting_node_messagetype_idChanging(int value);
		partial void Onrouting_node_messagetype_idChanged();
		partial void Onrouting_node_idChanging(int value);
		partial void Onrouting_node_idChanged();
		
		public routing_node_messagetype()
		{
			// The attach and detach callbacks run whenever an entry is added to or removed from
			// this set, keeping each entry's back-reference in step with membership.
			this._routing_node_messagetype_entries = new EntitySet<routing_node_messagetype_entry>(new Action<routing_node_messagetype_entry>(this.attach_routing_node_messagetype_entries), new Action<routing_node_messagetype_entry>(this.detach_routing_node_messagetype_entries));
			this._routing_node = default(EntityRef<routing_node>);
		}
		
		/// <summary>
		/// The database assigns this identity value, and AutoSync.OnInsert reads it back into the
		/// object after the insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_messagetype_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_node_messagetype_id
		{
			get
			{
				return this._routing_node_messagetype_id;
			}
			set
			{
				// Writing the same value does nothing and raises no events.
				if ((this._routing_node_messagetype_id != value))
				{
					this.Onrouting_node_messagetype_idChanging(value);
					// Raised before the field is overwritten so that a change tracker can record
					// the old state first.
					this.SendPropertyChanging();
					this._routing_node_messagetype_id = value;
					this.SendPropertyChanged("routing_node_messagetype_id");
					this.Onrouting_node_messagetype_idChanged();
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
					// Once the parent reference has been loaded or assigned, the key can change
					// only through the routing_node property; a direct write with a different
					// value throws here.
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
		
		/// <summary>
		/// One-to-many link from this group to its entries, matched on routing_node_messagetype_id
		/// on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_messagetype_routing_node_messagetype_entry", Storage="_routing_node_messagetype_entries", ThisKey="routing_node_messagetype_id", OtherKey="routing_node_messagetype_id")]
		public EntitySet<routing_node_messagetype_entry> routing_node_messagetype_entries
		{
			get
			{
				return this._routing_node_messagetype_entries;
			}
			set
			{
				// Replaces the contents of the existing set instead of swapping the instance, so
				// the callbacks registered in the constructor stay attached.
				this._routing_node_messagetype_entries.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting this reference to null marks the row for deletion on
		/// submit rather than leaving it orphaned.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_messagetype", Storage="_routing_node", ThisKey="routing_node_id", OtherKey="routing_node_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public routing_node routing_node
		{
			get
			{
				return this._routing_node.Entity;
			}
			set
			{
				routing_node previousValue = this._routing_node.Entity;
				// Also runs when the value is unchanged but nothing has been loaded or assigned
				// yet, so a first assignment, even of null, marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._routing_node.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row is removed from the old parent's
						// set, so any callback into this setter finds null already stored and
						// returns without recursing.
						this._routing_node.Entity = null;
						previousValue.routing_node_messagetypes.Remove(this);
					}
					// Storing the new parent before adding to its set means that, if the add calls
					// back into this setter with the same parent, the check above makes that call
					// a no-op.
					this._routing_node.Entity = value;
					if ((value != null))
					{
						value.routing_node_messagetypes.Add(this);
						// The backing field is written directly, bypassing the throwing setter.
						// For example, assigning a routing_node whose routing_node_id is 7 leaves
						// routing_node_id at 7.
						this._routing_node_id = value.routing_node_id;
					}
					else
					{
						// Clearing the parent resets the key to 0.
						this._routing_node_id = default(int);
					}
					this.SendPropertyChanged("routing_node");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Shared by every property setter and by the collection callbacks below.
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
				// Unlike the changing event, this allocates new arguments carrying the specific
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called when an entry is added to routing_node_messagetype_entries. It sets the entry's
		/// parent to this group, which also copies this group's key into the entry.
		/// </summary>
		private void attach_routing_node_messagetype_entries(routing_node_messagetype_entry entity)
		{
			this.SendPropertyChanging();
			entity.routing_node_messagetype = this;
		}
		
		private void detach_routing_node_messagetype_entries(routing_node_messagetype_entry entity)
		{
			this.SendPropertyChanging();
			// Called when an entry leaves the set. Nulling its parent triggers DeleteOnNull on the
			// entry's association, so a removed entry is deleted on submit.
			entity.routing_node_messagetype = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_node_messagetype_entry")]
	public partial class routing_node_messagetype_entry : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_node_messagetype_entry_id;
		
		private int _routing_node_messagetype_id;
		
		private string _messagetype;
		
		/// <summary>
		/// Parent group reference; its state decides whether routing_node_messagetype_id may still
		/// be written directly.
		/// </summary>
		private EntityRef<routing_node_messagetype> _routing_node_messagetype;
		
		partial void Onrouting_node_messagetype_entry_idChanging(int value);
		partial void Onrouting_node_messagetype_entry_idChanged();
		partial void Onrouting_node_messagetype_idChanging(int value);
		partial void Onrouting_node_messagetype_idChanged();
		partial void OnmessagetypeChanging(string value);
		partial void OnmessagetypeChanged();
		
		public routing_node_messagetype_entry()
		{
			this._routing_node_messagetype = default(EntityRef<routing_node_messagetype>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_messagetype_entry_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_node_messagetype_entry_id
		{
			get
			{
				return this._routing_node_messagetype_entry_id;
			}
			set
			{
				if ((this._routing_node_messagetype_entry_id != value))
				{
					this.Onrouting_node_messagetype_entry_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_messagetype_entry_id = value;
					this.SendPropertyChanged("routing_node_messagetype_entry_id");
					this.Onrouting_node_messagetype_entry_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_messagetype_id", DbType="Int NOT NULL")]
		public int routing_node_messagetype_id
		{
			get
			{
				return this._routing_node_messagetype_id;
			}
			set
			{
				if ((this._routing_node_messagetype_id != value))
				{
					// Same guard as in the parent class: after the group reference is set or
					// loaded, change the key through routing_node_messagetype instead.
					if (this._routing_node_messagetype.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onrouting_node_messagetype_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_messagetype_id = value;
					this.SendPropertyChanged("routing_node_messagetype_id");
					this.Onrouting_node_messagetype_idChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is declared NOT NULL with a limit of 255 characters, but the setter checks
		/// neither null nor length, so a bad value fails only when submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_messagetype", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string messagetype
		{
			get
			{
				return this._messagetype;
			}
			set
			{
				// Strings are compared by value here, so assigning an equal string raises no
				// events.
				if ((this._messagetype != value))
				{
					this.OnmessagetypeChanging(value);
					this.SendPropertyChanging();
					this._messagetype = value;
					this.SendPropertyChanged("messagetype");
					this.OnmessagetypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Same association name as the set on routing_node_messagetype, which pairs the two sides.
		/// Nulling this reference deletes the entry on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_messagetype_routing_node_messagetype_entry", Storage="_routing_node_messagetype", ThisKey="routing_node_messagetype_id", OtherKey="routing_node_messagetype_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public routing_node_messagetype routing_node_messagetype
		{
			get
			{
				return this._routing_node_messagetype.Entity;
			}
			set
			{
				routing_node_messagetype previousValue = this._routing_node_messagetype.Entity;
				// Same guarded swap as routing_node above: clear the old side, set the new side,
				// then copy the key.
				if (((previousValue != value) 
							|| (this._routing_node_messagetype.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old group's detach callback calls back into this setter with null;
						// because null is already stored, that call does nothing.
						this._routing_node_messagetype.Entity = null;
						previousValue.routing_node_messagetype_entries.Remove(this);
					}
					this._routing_node_messagetype.Entity = value;
					if ((value != null))
					{
						// The new group's attach callback calls back with the same group and is
						// absorbed by the check above. The key then becomes the group's
						// routing_node_messagetype_id.
						value.routing_node_messagetype_entries.Add(this);
						this._routing_node_messagetype_id = value.routing_node_messagetype_id;
					}
					else
					{
						this._routing_node_messagetype_id = default(int);
					}
					this.SendPropertyChanged("routing_node_messagetype");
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
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_node_partner")]
	public partial class routing_node_partner : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// As in the message-type classes, a single empty-name instance is reused for every
		/// changing notification.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_node_partner_id;
		
		private int _routing_node_id;
		
		private EntitySet<routing_node_partner_entry> _routing_node_partner_entries;
		
		private EntityRef<routing_node> _routing_node;
		
		/// <summary>
		/// These hooks begin with a lowercase "on", unlike the message-type classes, so any
		/// implementation must match this exact spelling.
		/// </summary>
		partial void onrouting_node_partner_idChanging(int value);
		partial void onrouting_node_partner_idChanged();
		partial void onrouting_node_idChanging(int value);
		partial void onrouting_node_idChanged();
		
		public routing_node_partner()
		{
			// Same wiring as the message-type group: the callbacks keep each partner entry's
			// back-reference in step with membership of this set.
			this._routing_node_partner_entries = new EntitySet<routing_node_partner_entry>(new Action<routing_node_partner_entry>(this.attach_routing_node_partner_entries), new Action<routing_node_partner_entry>(this.detach_routing_node_partner_entries));
			this._routing_node = default(EntityRef<routing_node>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_partner_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_node_partner_id
		{
			get
			{
				return this._routing_node_partner_id;
			}
			set
			{
				if ((this._routing_node_partner_id != value))
				{
					this.onrouting_node_partner_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_partner_id = value;
					this.SendPropertyChanged("routing_node_partner_id");
					this.onrouting_node_partner_idChanged();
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
					// A direct key write throws once the routing_node reference has been loaded or
					// assigned.
					if (this._routing_node.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.onrouting_node_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_id = value;
					this.SendPropertyChanged("routing_node_id");
					this.onrouting_node_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_partner_routing_node_partner_entry", Storage="_routing_node_partner_entries", ThisKey="routing_node_partner_id", OtherKey="routing_node_partner_id")]
		public EntitySet<routing_node_partner_entry> routing_node_partner_entries
		{
			get
			{
				return this._routing_node_partner_entries;
			}
			set
			{
				this._routing_node_partner_entries.Assign(value);
			}
		}
		
		/// <summary>
		/// Also cascade-deleted and delete-on-null: setting this reference to null removes the
		/// partner group on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_routing_node_partner", Storage="_routing_node", ThisKey="routing_node_id", OtherKey="routing_node_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public routing_node routing_node
		{
			get
			{
				return this._routing_node.Entity;
			}
			set
			{
				routing_node previousValue = this._routing_node.Entity;
				// Runs on a real change, or on the first assignment when nothing has been loaded
				// yet.
				if (((previousValue != value) 
							|| (this._routing_node.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before removal so that a callback into this setter sees null and
						// stops.
						this._routing_node.Entity = null;
						previousValue.routing_node_partners.Remove(this);
					}
					this._routing_node.Entity = value;
					if ((value != null))
					{
						value.routing_node_partners.Add(this);
						// Copies the parent's key, for example 12 when the routing_node has
						// routing_node_id 12; a null parent gives 0 instead.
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
		/// Setting the entry's routing_node_partner updates its routing_node_partner_id to this
		/// group's key.
		/// </summary>
		private void attach_routing_node_partner_entries(routing_node_partner_entry entity)
		{
			this.SendPropertyChanging();
			entity.routing_node_partner = this;
		}
		
		private void detach_routing_node_partner_entries(routing_node_partner_entry entity)
		{
			// Nulling the entry's group reference marks it for deletion on submit, because that
			// association is delete-on-null.
			this.SendPropertyChanging();
			entity.routing_node_partner = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_node_partner_entry")]
	public partial class routing_node_partner_entry : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _routing_node_partner_entry_id;
		
		private int _routing_node_partner_id;
		
		/// <summary>
		/// Each entry links one partner group row to one partner row through this key.
		/// </summary>
		private int _partner_id;
		
		/// <summary>
		/// Partner reference; its loaded or assigned state guards direct writes to partner_id.
		/// </summary>
		private EntityRef<partner> _partner;
		
		private EntityRef<routing_node_partner> _routing_node_partner;
		
		partial void onrouting_node_partner_entry_idChanging(int value);
		partial void onrouting_node_partner_entry_idChanged();
		partial void onrouting_node_partner_idChanging(int value);
		partial void onrouting_node_partner_idChanged();
		partial void onpartner_idChanging(int value);
		partial void onpartner_idChanged();
		
		public routing_node_partner_entry()
		{
			this._partner = default(EntityRef<partner>);
			this._routing_node_partner = default(EntityRef<routing_node_partner>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_partner_entry_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_node_partner_entry_id
		{
			get
			{
				return this._routing_node_partner_entry_id;
			}
			set
			{
				if ((this._routing_node_partner_entry_id != value))
				{
					this.onrouting_node_partner_entry_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_partner_entry_id = value;
					this.SendPropertyChanged("routing_node_partner_entry_id");
					this.onrouting_node_partner_entry_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_partner_id", DbType="Int NOT NULL")]
		public int routing_node_partner_id
		{
			get
			{
				return this._routing_node_partner_id;
			}
			set
			{
				if ((this._routing_node_partner_id != value))
				{
					if (this._routing_node_partner.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.onrouting_node_partner_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_partner_id = value;
					this.SendPropertyChanged("routing_node_partner_id");
					this.onrouting_node_partner_idChanged();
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
					// After the partner reference is set or loaded, partner_id can be changed only
					// by assigning partner.
					if (this._partner.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.onpartner_idChanging(value);
					this.SendPropertyChanging();
					this._partner_id = value;
					this.SendPropertyChanged("partner_id");
					this.onpartner_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike the group link, this association has neither DeleteOnNull nor a cascade rule, so
		/// clearing the partner does not delete the entry; it only resets partner_id to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_routing_node_partner_entry", Storage="_partner", ThisKey="partner_id", OtherKey="partner_id", IsForeignKey=true)]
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
						// The old partner's routing_node_partner_entries set loses this entry;
						// clearing the reference first stops any callback from recursing.
						this._partner.Entity = null;
						previousValue.routing_node_partner_entries.Remove(this);
					}
					this._partner.Entity = value;
					if ((value != null))
					{
						value.routing_node_partner_entries.Add(this);
						// The key is copied from the assigned partner without passing through the
						// partner_id setter, so no guard exception and no partner_id events occur.
						this._partner_id = value.partner_id;
					}
					else
					{
						// With no partner, partner_id falls back to 0.
						this._partner_id = default(int);
					}
					this.SendPropertyChanged("partner");
				}
			}
		}
		
		/// <summary>
		/// Group membership link: nulling it deletes the entry on submit, and deleting the group
		/// cascades to its entries in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_partner_routing_node_partner_entry", Storage="_routing_node_partner", ThisKey="routing_node_partner_id", OtherKey="routing_node_partner_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public routing_node_partner routing_node_partner
		{
			get
			{
				return this._routing_node_partner.Entity;
			}
			set
			{
				routing_node_partner previousValue = this._routing_node_partner.Entity;
				if (((previousValue != value) 
							|| (this._routing_node_partner.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared first so that the old group's detach callback, which sets this
						// property to null, finds null already stored and returns.
						this._routing_node_partner.Entity = null;
						previousValue.routing_node_partner_entries.Remove(this);
					}
					this._routing_node_partner.Entity = value;
					if ((value != null))
					{
						value.routing_node_partner_entries.Add(this);
						// After the new group's attach callback is absorbed by the check above,
						// routing_node_partner_id takes the group's key.
						this._routing_node_partner_id = value.routing_node_partner_id;
					}
					else
					{
						this._routing_node_partner_id = default(int);
					}
					this.SendPropertyChanged("routing_node_partner");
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
		
		/// <summary>
		/// Called after each field write, so listeners read the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
