/*
 * Maps one group membership row, a link between a group and a contact, for LINQ to SQL. Both
 * halves of the composite key are foreign keys, and each is kept in step with its reference
 * property: assigning a group or a contact moves the row between the parents' membership sets and
 * copies that parent's id into the key half. Clearing either reference deletes the row on submit,
 * since both associations are marked DeleteOnNull.
 */
using System;
using System.Data;

namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA
{
	using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;

	/// <summary>
	/// Entity for dbo.xAB_contact_group_has_contact. Each row makes one contact a member of one
	/// group; the pair is the key, so a contact is in a group at most once.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAB_contact_group_has_contact")]
	public class xAB_contact_group_has_contact : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _contact_group_id;

		private int _contact_id;

		private EntityRef<xAB_contact_group> _xAB_contact_group;

		private EntityRef<xAB_contact> _xAB_contact;

		public xAB_contact_group_has_contact()
		{
			this._xAB_contact_group = default(EntityRef<xAB_contact_group>);
			this._xAB_contact = default(EntityRef<xAB_contact>);
		}

		/// <summary>
		/// Both key columns are plain ints, not identities, so their values must come from the
		/// assigned group and contact before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_group_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int contact_group_id
		{
			get
			{
				return this._contact_group_id;
			}
			set
			{
				if ((this._contact_group_id != value))
				{
					// After a group has been loaded or assigned, this key half can only change
					// through xAB_contact_group; a direct write throws.
					if (this._xAB_contact_group.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._contact_group_id = value;
					this.SendPropertyChanged("contact_group_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int contact_id
		{
			get
			{
				return this._contact_id;
			}
			set
			{
				if ((this._contact_id != value))
				{
					if (this._xAB_contact.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._contact_id = value;
					this.SendPropertyChanged("contact_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAB_contact_group_xAB_contact_group_has_contact", Storage="_xAB_contact_group", ThisKey="contact_group_id", OtherKey="contact_group_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAB_contact_group xAB_contact_group
		{
			get
			{
				return this._xAB_contact_group.Entity;
			}
			set
			{
				xAB_contact_group previousValue = this._xAB_contact_group.Entity;
				// Same guard as on the field row: the first assignment goes through even when both
				// old and new values are null.
				if (((previousValue != value) 
							|| (this._xAB_contact_group.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove so any nested call back into this setter
						// from the old group's set finds nothing to change.
						this._xAB_contact_group.Entity = null;
						previousValue.xAB_contact_group_has_contacts.Remove(this);
					}
					this._xAB_contact_group.Entity = value;
					if ((value != null))
					{
						value.xAB_contact_group_has_contacts.Add(this);
						// Copies the group's current id into this key half.
						this._contact_group_id = value.contact_group_id;
					}
					else
					{
						// The key half falls to 0 when the group reference is cleared.
						this._contact_group_id = default(int);
					}
					this.SendPropertyChanged("xAB_contact_group");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAB_contact_xAB_contact_group_has_contact", Storage="_xAB_contact", ThisKey="contact_id", OtherKey="contact_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public xAB_contact xAB_contact
		{
			get
			{
				return this._xAB_contact.Entity;
			}
			set
			{
				xAB_contact previousValue = this._xAB_contact.Entity;
				if (((previousValue != value) 
							|| (this._xAB_contact.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// xAB_contact's detach callback sets this property to null again; clearing
						// Entity first makes that nested call a no-op.
						this._xAB_contact.Entity = null;
						previousValue.xAB_contact_group_has_contacts.Remove(this);
					}
					this._xAB_contact.Entity = value;
					if ((value != null))
					{
						// xAB_contact's attach callback assigns this same contact back; the nested
						// call does nothing since Entity already equals value.
						value.xAB_contact_group_has_contacts.Add(this);
						// Copies the contact's current id into this key half.
						this._contact_id = value.contact_id;
					}
					else
					{
						this._contact_id = default(int);
					}
					this.SendPropertyChanged("xAB_contact");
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
