/*
 * Maps one row of the dbo.xAB_contact_group table to an object for LINQ to SQL and converts it to
 * and from the business-layer Group. Every column setter raises PropertyChanging before it writes
 * and PropertyChanged after it writes, and it does so only when the value actually differs. The
 * xAB_contact_group_has_contacts set holds the group's membership rows, and its attach and detach
 * callbacks keep each row's back reference pointing at this group. ToDAL and ToBL copy fields
 * field by field in each direction; only ToDAL writes owner_guid, which it takes from its own
 * parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA
{
	using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAB_contact_group")]
	public class xAB_contact_group : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging
		/// notification, so listeners learn that a change is coming but not which property changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _contact_group_id;
		private int _group_type;
		private string _name;
		private string _description;
        private string _owner_guid;
		
		private EntitySet<xAB_contact_group_has_contact> _xAB_contact_group_has_contacts;

		public xAB_contact_group()
		{
			// The two callbacks run as items are added to or removed from the set, so membership
			// rows gain or lose their link to this group however they enter or leave the
			// collection.
			this._xAB_contact_group_has_contacts = new EntitySet<xAB_contact_group_has_contact>(new Action<xAB_contact_group_has_contact>(this.attach_xAB_contact_group_has_contacts), new Action<xAB_contact_group_has_contact>(this.detach_xAB_contact_group_has_contacts));
		}
		
		/// <summary>
		/// The database generates this key on insert, and AutoSync.OnInsert copies the generated
		/// value back into the field after the insert; until then it holds whatever was assigned, 0
		/// by default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contact_group_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int contact_group_id
		{
			get
			{
				return this._contact_group_id;
			}
            set
            {
                // Assigning an equal value is a no-op, so no notifications fire and a change
                // tracker sees nothing to update. The same guard appears in every column setter
                // below.
                if ((this._contact_group_id != value))
                {
                    this.SendPropertyChanging();
                    this._contact_group_id = value;
                    this.SendPropertyChanged("contact_group_id");
                }
            }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_group_type", DbType="Int NOT NULL")]
		public int group_type
		{
			get
			{
				return this._group_type;
			}
			set
			{
				if ((this._group_type != value))
				{
					this.SendPropertyChanging();
					this._group_type = value;
					this.SendPropertyChanged("group_type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(MAX)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_owner_guid", DbType = "VarChar(255)")]
        public string owner_guid
        {
            get
            {
                return this._owner_guid;
            }
            set
            {
                if ((this._owner_guid != value))
                {
                    this.SendPropertyChanging();
                    this._owner_guid = value;
                    this.SendPropertyChanged("owner_guid");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xAB_contact_group_xAB_contact_group_has_contact", Storage="_xAB_contact_group_has_contacts", ThisKey="contact_group_id", OtherKey="contact_group_id")]
		public EntitySet<xAB_contact_group_has_contact> xAB_contact_group_has_contacts
		{
			get
			{
				return this._xAB_contact_group_has_contacts;
			}
			set
			{
				// Assign swaps the items of the existing set rather than the set object itself, so
				// the attach and detach callbacks wired in the constructor stay in force.
				this._xAB_contact_group_has_contacts.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs before a field is overwritten, so a listener can capture the old value first.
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
		
		/// <summary>
		/// Raising PropertyChanging on the group first reports the collection change before the
		/// child's reference is set to this group.
		/// </summary>
		private void attach_xAB_contact_group_has_contacts(xAB_contact_group_has_contact entity)
		{
			this.SendPropertyChanging();
			entity.xAB_contact_group = this;
		}
		
		private void detach_xAB_contact_group_has_contacts(xAB_contact_group_has_contact entity)
		{
			this.SendPropertyChanging();
			entity.xAB_contact_group = null;
		}

        /// <summary>
        /// Copies the business Group into the entity, including GroupId into the identity key, and
        /// stamps owner_guid from ownerGuid rather than from the Group. Null for either object
        /// throws.
        /// </summary>
        public static void ToDAL(Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Group lh, xAB_contact_group rh, string ownerGuid)
        {
			if (null == lh || rh == null)
			{
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			
			rh.contact_group_id = lh.GroupId;

			rh.group_type = lh.GroupType;

			rh.name = lh.Name;

			rh.description = lh.Description;
            rh.owner_guid = ownerGuid;
        }

		// Transform from DataAccessLayer class to BusinessLogicLayer class.
        public static void ToBL(xAB_contact_group lh, Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Group rh)
        {

            // Copies the four mapped fields back into the Group; owner_guid is not carried into
            // the business object.
            if (rh == null || lh == null)
			{
				throw new System.Exception("Input parameter lh or rh was null in data access to business class transform.");
			}

			rh.GroupId = lh.contact_group_id;

			rh.GroupType = lh.group_type;

			rh.Name = lh.name;


			rh.Description = lh.description;

        }
	}
}
