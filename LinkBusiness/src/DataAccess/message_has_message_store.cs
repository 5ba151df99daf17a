/*
 * Maps one row of the table linking a message to a message store, and copies its stage and deleted
 * flag to and from a ULMessagePartsCollection. Scalar properties hold the columns, and two
 * EntityRef fields hold the parent message and store that LINQ to SQL links by foreign key. Every
 * setter raises PropertyChanging before writing and PropertyChanged after, so the change tracker
 * can record the original values. populateFromUL writes only the stage and the deleted flag.
 * populateToUL reads them back and then lets the linked store fill in its own part.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_has_message_store")]
	public partial class message_has_message_store : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_has_message_store, ULMessagePartsCollection>
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so no event-args object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_has_message_store_id;
		
		private int _message_id;
		
		private int _message_store_id;
		
		private byte _message_stage;
		
		private bool _is_locked;
		
		private bool _is_deleted;
		
		/// <summary>
		/// Lazily loaded references to the parent rows. Once one holds a loaded or assigned value,
		/// the matching id column can only be changed through the reference property.
		/// </summary>
		private EntityRef<message> _message;
		
		private EntityRef<message_store> _message_store;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Hooks that another part of this partial class may implement. Where none does, each call does
    /// nothing.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_has_message_store_idChanging(int value);
    partial void Onmessage_has_message_store_idChanged();
    partial void Onmessage_idChanging(int value);
    partial void Onmessage_idChanged();
    partial void Onmessage_store_idChanging(int value);
    partial void Onmessage_store_idChanged();
    partial void Onmessage_stageChanging(byte value);
    partial void Onmessage_stageChanged();
    partial void Onis_lockedChanging(bool value);
    partial void Onis_lockedChanged();
    partial void Onis_deletedChanging(bool value);
    partial void Onis_deletedChanged();
    #endregion
		
		/// <summary>
		/// Both references start empty, so neither counts as loaded or assigned until it is read or
		/// set. OnCreated runs last, after the fields are ready.
		/// </summary>
		public message_has_message_store()
		{
			this._message = default(EntityRef<message>);
			this._message_store = default(EntityRef<message_store>);
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this identity key, and AutoSync.OnInsert reads it back into the
		/// entity after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_has_message_store_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_has_message_store_id
		{
			get
			{
				return this._message_has_message_store_id;
			}
			set
			{
				if ((this._message_has_message_store_id != value))
				{
					this.Onmessage_has_message_store_idChanging(value);
					this.SendPropertyChanging();
					this._message_has_message_store_id = value;
					this.SendPropertyChanged("message_has_message_store_id");
					this.Onmessage_has_message_store_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_id", DbType="Int NOT NULL")]
		public int message_id
		{
			get
			{
				return this._message_id;
			}
			set
			{
				if ((this._message_id != value))
				{
					// Changing the raw key while the message reference is set would leave the two
					// out of step, so LINQ to SQL's exception is thrown instead. Set the message
					// property to move this row.
					if (this._message.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_idChanging(value);
					this.SendPropertyChanging();
					this._message_id = value;
					this.SendPropertyChanged("message_id");
					this.Onmessage_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_store_id", DbType="Int NOT NULL")]
		public int message_store_id
		{
			get
			{
				return this._message_store_id;
			}
			set
			{
				if ((this._message_store_id != value))
				{
					// Same guard as message_id, here for the store reference and its key.
					if (this._message_store.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_store_idChanging(value);
					this.SendPropertyChanging();
					this._message_store_id = value;
					this.SendPropertyChanged("message_store_id");
					this.Onmessage_store_idChanged();
				}
			}
		}
		
		/// <summary>
		/// The stage is held as a TinyInt (0 to 255) and filled from enumMessageStage through
		/// EnumSerializer.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_stage", DbType="TinyInt NOT NULL")]
		public byte message_stage
		{
			get
			{
				return this._message_stage;
			}
			set
			{
				if ((this._message_stage != value))
				{
					this.Onmessage_stageChanging(value);
					this.SendPropertyChanging();
					this._message_stage = value;
					this.SendPropertyChanged("message_stage");
					this.Onmessage_stageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_locked", DbType="Bit NOT NULL")]
		public bool is_locked
		{
			get
			{
				return this._is_locked;
			}
			set
			{
				if ((this._is_locked != value))
				{
					this.Onis_lockedChanging(value);
					this.SendPropertyChanging();
					this._is_locked = value;
					this.SendPropertyChanged("is_locked");
					this.Onis_lockedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_deleted", DbType="Bit NOT NULL")]
		public bool is_deleted
		{
			get
			{
				return this._is_deleted;
			}
			set
			{
				if ((this._is_deleted != value))
				{
					this.Onis_deletedChanging(value);
					this.SendPropertyChanging();
					this._is_deleted = value;
					this.SendPropertyChanged("is_deleted");
					this.Onis_deletedChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes LINQ to SQL delete this row on submit when the message is set to
		/// null. DeleteRule only records the database cascade.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_message_has_message_store", Storage="_message", ThisKey="message_id", OtherKey="message_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message message
		{
			get
			{
				return this._message.Entity;
			}
			set
			{
				message previousValue = this._message.Entity;
				// The second test lets a first assignment run even when the value equals the
				// current one, so an unloaded reference is still marked as assigned.
				if (((previousValue != value) 
							|| (this._message.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection drops this
						// row. If that collection's callback sets this property back to null, it
						// then sees no change and does not re-enter.
						this._message.Entity = null;
						previousValue.message_has_message_stores.Remove(this);
					}
					// The new parent is stored before it is added to its collection, for the same
					// reason: a callback assigning this row's message again finds it already set.
					this._message.Entity = value;
					if ((value != null))
					{
						value.message_has_message_stores.Add(this);
						this._message_id = value.message_id;
					}
					else
					{
						// With no parent, the key falls back to 0 rather than keeping the old
						// message's id.
						this._message_id = default(int);
					}
					this.SendPropertyChanged("message");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_store_message_has_message_store", Storage="_message_store", ThisKey="message_store_id", OtherKey="message_store_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_store message_store
		{
			get
			{
				return this._message_store.Entity;
			}
			set
			{
				// Mirrors the message setter: it unlinks from the old store, links to the new one
				// and copies its message_store_id, or resets the id to 0 on null.
				message_store previousValue = this._message_store.Entity;
				if (((previousValue != value) 
							|| (this._message_store.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._message_store.Entity = null;
						previousValue.message_has_message_stores.Remove(this);
					}
					this._message_store.Entity = value;
					if ((value != null))
					{
						value.message_has_message_stores.Add(this);
						this._message_store_id = value.message_store_id;
					}
					else
					{
						this._message_store_id = default(int);
					}
					this.SendPropertyChanged("message_store");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Must run before a field is written, so a tracker listening on PropertyChanging can copy
		/// the unchanged values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object carries the changed property's name, unlike the shared empty one used
		/// for changing.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Only the stage and the deleted flag are copied, so ids, is_locked and both references
		/// keep their values. The writes go through the setters, so a value equal to the current
		/// one raises nothing.
		/// </summary>
		public void populateFromUL(ULMessagePartsCollection ms)
		{
			message_stage = EnumSerializer<enumMessageStage>.convertEnum(ms.MessageStage);
			is_deleted = ms.IsDeleted;
		}

		/// <summary>
		/// The stage of the parts and the stamp of their store; the parts themselves are read
		/// through the store.
		/// </summary>
		public void populateToUL(ULMessagePartsCollection ms)
		{
			// The stored byte is converted back to enumMessageStage for the caller.
			ms.MessageStage = EnumSerializer<enumMessageStage>.convertEnum(message_stage);
			ms.IsDeleted = is_deleted;
			// Reading message_store may load the store row. When none is linked, the store step is
			// skipped and the rest of ms keeps what it had.
			if (this.message_store != null)
				this.message_store.populateToUL(ms);
		}
	}
}
