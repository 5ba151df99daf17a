/*
 * Maps a dbo.postbox row and converts it to and from a ULpostbox through the IPopulate interface.
 * A postbox refers to one adapter, one schedule and optionally one routing. Each reference
 * property keeps its id column in step and adds or removes this postbox in the referenced object's
 * postboxes set, while the routing_node_postboxes set stays linked through its attach and detach
 * callbacks. populateFromUL writes the name and the flag, then updates the schedule and the
 * adapter in place or creates them when they are absent; populateToUL reads the same parts back
 * into a caller's object.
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
	using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
	using Galbemex.Samhandling.Link.LinkBusiness.Classes;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.postbox")]
	public partial class postbox : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<postbox, ULpostbox>
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _postbox_id;
		
		private string _name;
		
		private int _adapter_id;
		
		private int _schedule_id;
		
		/// <summary>
		/// Nullable because a postbox need not have a routing; clearing the routing reference sets
		/// this back to null.
		/// </summary>
		private System.Nullable<int> _routing_id;
		
		/// <summary>
		/// Nullable bit; populateToUL reads null as false.
		/// </summary>
		private System.Nullable<bool> _create_partner_byIncoming;
		
		/// <summary>
		/// routing_node_postbox rows keyed by postbox_id; attach_ and detach_routing_node_postboxes
		/// set or clear each row's postbox reference.
		/// </summary>
		private EntitySet<routing_node_postbox> _routing_node_postboxes;
		
		private EntityRef<adapter> _adapter;
		
		private EntityRef<schedule> _schedule;
		
		private EntityRef<routing> _routing;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onpostbox_idChanging(int value);
    partial void Onpostbox_idChanged();
    partial void OnnameChanging(string value);
    partial void OnnameChanged();
    partial void Onadapter_idChanging(int value);
    partial void Onadapter_idChanged();
    partial void Onschedule_idChanging(int value);
    partial void Onschedule_idChanged();
    partial void Onrouting_idChanging(System.Nullable<int> value);
    partial void Onrouting_idChanged();
    partial void Oncreate_partner_byIncomingChanging(System.Nullable<bool> value);
    partial void Oncreate_partner_byIncomingChanged();
    #endregion
		
		public postbox()
		{
			this._routing_node_postboxes = new EntitySet<routing_node_postbox>(new Action<routing_node_postbox>(this.attach_routing_node_postboxes), new Action<routing_node_postbox>(this.detach_routing_node_postboxes));
			this._adapter = default(EntityRef<adapter>);
			this._schedule = default(EntityRef<schedule>);
			this._routing = default(EntityRef<routing>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key filled by the database on insert; populateFromUL also writes it from
		/// ms.PostboxId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_postbox_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onpostbox_idChanging(value);
					this.SendPropertyChanging();
					this._postbox_id = value;
					this.SendPropertyChanged("postbox_id");
					this.Onpostbox_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adapter_id", DbType="Int NOT NULL")]
		public int adapter_id
		{
			get
			{
				return this._adapter_id;
			}
			set
			{
				if ((this._adapter_id != value))
				{
					// While the adapter object is present, the id can only change through the
					// adapter property; otherwise the object and the id could point at different
					// rows.
					if (this._adapter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onadapter_idChanging(value);
					this.SendPropertyChanging();
					this._adapter_id = value;
					this.SendPropertyChanged("adapter_id");
					this.Onadapter_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schedule_id", DbType="Int NOT NULL")]
		public int schedule_id
		{
			get
			{
				return this._schedule_id;
			}
			set
			{
				if ((this._schedule_id != value))
				{
					if (this._schedule.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onschedule_idChanging(value);
					this.SendPropertyChanging();
					this._schedule_id = value;
					this.SendPropertyChanged("schedule_id");
					this.Onschedule_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_id", DbType="Int")]
		public System.Nullable<int> routing_id
		{
			get
			{
				return this._routing_id;
			}
			set
			{
				if ((this._routing_id != value))
				{
					// The same rule holds for the nullable routing key: while the routing is
					// loaded or assigned, change it through routing instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_create_partner_byIncoming", DbType="Bit")]
		public System.Nullable<bool> create_partner_byIncoming
		{
			get
			{
				return this._create_partner_byIncoming;
			}
			set
			{
				// Nullable comparison: going from null to false or from false to null counts as a
				// change and raises notices.
				if ((this._create_partner_byIncoming != value))
				{
					this.Oncreate_partner_byIncomingChanging(value);
					this.SendPropertyChanging();
					this._create_partner_byIncoming = value;
					this.SendPropertyChanged("create_partner_byIncoming");
					this.Oncreate_partner_byIncomingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="postbox_routing_node_postbox", Storage="_routing_node_postboxes", ThisKey="postbox_id", OtherKey="postbox_id")]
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
		
		/// <summary>
		/// This association has no DeleteOnNull, so clearing adapter only resets adapter_id to 0
		/// and does not delete the postbox.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_postbox", Storage="_adapter", ThisKey="adapter_id", OtherKey="adapter_id", IsForeignKey=true)]
		public adapter adapter
		{
			get
			{
				return this._adapter.Entity;
			}
			set
			{
				adapter previousValue = this._adapter.Entity;
				if (((previousValue != value) 
							|| (this._adapter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._adapter.Entity = null;
						previousValue.postboxes.Remove(this);
					}
					this._adapter.Entity = value;
					if ((value != null))
					{
						value.postboxes.Add(this);
						this._adapter_id = value.adapter_id;
					}
					else
					{
						this._adapter_id = default(int);
					}
					this.SendPropertyChanged("adapter");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="schedule_postbox", Storage="_schedule", ThisKey="schedule_id", OtherKey="schedule_id", IsForeignKey=true)]
		public schedule schedule
		{
			get
			{
				return this._schedule.Entity;
			}
			set
			{
				schedule previousValue = this._schedule.Entity;
				if (((previousValue != value) 
							|| (this._schedule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._schedule.Entity = null;
						previousValue.postboxes.Remove(this);
					}
					this._schedule.Entity = value;
					if ((value != null))
					{
						value.postboxes.Add(this);
						this._schedule_id = value.schedule_id;
					}
					else
					{
						this._schedule_id = default(int);
					}
					this.SendPropertyChanged("schedule");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_postbox", Storage="_routing", ThisKey="routing_id", OtherKey="routing_id", IsForeignKey=true)]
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
						this._routing.Entity = null;
						previousValue.postboxes.Remove(this);
					}
					// Set before Add: routing.attach_postboxes then assigns this same routing
					// back, and with an equal, assigned value that setter returns without a second
					// Add.
					this._routing.Entity = value;
					if ((value != null))
					{
						value.postboxes.Add(this);
						// Copies the routing's id, which is 0 for a routing not yet inserted.
						this._routing_id = value.routing_id;
					}
					else
					{
						// Unlike adapter and schedule, a cleared routing leaves routing_id null
						// rather than 0.
						this._routing_id = default(Nullable<int>);
					}
					this.SendPropertyChanged("routing");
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
		
		private void attach_routing_node_postboxes(routing_node_postbox entity)
		{
			this.SendPropertyChanging();
			entity.postbox = this;
		}
		
		private void detach_routing_node_postboxes(routing_node_postbox entity)
		{
			this.SendPropertyChanging();
			entity.postbox = null;
		}

		/// <summary>
		/// The routing is stored apart (storePostboxRouting); only its key is kept here.
		/// </summary>
		public void populateFromUL(ULpostbox ms)
		{
			// The primary key is taken from ms as well; the setter raises notices only when it
			// differs.
			postbox_id = ms.PostboxId;
			name = ms.Name;
			create_partner_byIncoming = ms.CreatePartnerByIncoming;
			// A missing schedule is built from ms.ScheduleEntry and assigned, which links it both
			// ways and copies schedule_id; an existing one is updated in place, so its row is
			// changed rather than replaced.
			if (this.schedule == null)
				this.schedule = new schedule().fromUL<schedule, ScheduleEntry>(ms.ScheduleEntry);
			else
				this.schedule.populateFromUL(ms.ScheduleEntry);
			// The adapter follows the same pattern: it is created and linked when absent, else the
			// loaded adapter's own fields are updated.
			if (this.adapter == null)
				this.adapter = new adapter().fromUL<adapter, ULadapter>(ms.Adapter);
			else
				this.adapter.populateFromUL(ms.Adapter);
		}

		public void populateToUL(ULpostbox ms)
		{
			// Fills the caller's ULpostbox rather than returning a new one.
			ms.PostboxId = postbox_id;
			ms.Name = name;
			// A null create_partner_byIncoming comes out as false.
			ms.CreatePartnerByIncoming = create_partner_byIncoming.GetValueOrDefault();
			// The schedule and the adapter are converted through the toUL helpers; the routing is
			// not copied into ms.
			ms.ScheduleEntry = this.schedule.toUL<schedule, ScheduleEntry>();
			ms.Adapter = this.adapter.toUL<adapter, ULadapter>();
		}
	}
}
