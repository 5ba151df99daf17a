/*
 * Maps one row of message_info_adapter_metadata_ident, a pair of type_id and ident strings owned
 * by a metadata row, and copies that pair to and from a ULident object. The row joins its parent
 * through message_info_adapter_metadata_id and the message_info_adapter_metadata reference. That
 * reference's setter works with the parent's attach and detach callbacks to keep the parent's
 * ident set and this key in step. Setters raise PropertyChanging and PropertyChanged only when a
 * value actually changes.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using  System.ComponentModel;
    using System.Data;

    using System.Collections.Generic;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_adapter_metadata_ident")]
	public partial class message_info_adapter_metadata_ident : INotifyPropertyChanging, INotifyPropertyChanged,IPopulate<message_info_adapter_metadata_ident, ULident>
	{
		
		/// <summary>
		/// Shared, empty-named args reused by every PropertyChanging event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_adapter_metadata_ident_id;
		
		private int _message_info_adapter_metadata_id;
		
		private string _type_id;
		
		private string _ident;
		
		/// <summary>
		/// Parent reference; whether it has been loaded or assigned decides if the raw key may
		/// still be written directly.
		/// </summary>
		private EntityRef<message_info_adapter_metadata> _message_info_adapter_metadata;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onmessage_info_adapter_metadata_ident_idChanging(int value);
    partial void Onmessage_info_adapter_metadata_ident_idChanged();
    partial void Onmessage_info_adapter_metadata_idChanging(int value);
    partial void Onmessage_info_adapter_metadata_idChanged();
    partial void Ontype_idChanging(string value);
    partial void Ontype_idChanged();
    partial void OnidentChanging(string value);
    partial void OnidentChanged();
    #endregion

		
		public message_info_adapter_metadata_ident()
		{
			// With no child sets to wire, only the parent reference is initialised before the
			// OnCreated hook runs.
			this._message_info_adapter_metadata = default(EntityRef<message_info_adapter_metadata>);
			OnCreated();
		}
		
		/// <summary>
		/// Database identity; AutoSync copies the generated value back after insert, so a new ident
		/// reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_adapter_metadata_ident_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_adapter_metadata_ident_id
		{
			get
			{
				return this._message_info_adapter_metadata_ident_id;
			}
			set
			{
				if ((this._message_info_adapter_metadata_ident_id != value))
				{
					this.Onmessage_info_adapter_metadata_ident_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_adapter_metadata_ident_id = value;
					this.SendPropertyChanged("message_info_adapter_metadata_ident_id");
					this.Onmessage_info_adapter_metadata_ident_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_adapter_metadata_id", DbType="Int NOT NULL")]
		public int message_info_adapter_metadata_id
		{
			get
			{
				return this._message_info_adapter_metadata_id;
			}
			set
			{
				if ((this._message_info_adapter_metadata_id != value))
				{
					// Throws once the parent has been loaded or assigned; from then on the key
					// follows the parent set through message_info_adapter_metadata.
					if (this._message_info_adapter_metadata.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_info_adapter_metadata_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_adapter_metadata_id = value;
					this.SendPropertyChanged("message_info_adapter_metadata_id");
					this.Onmessage_info_adapter_metadata_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Both text columns are NOT NULL, so an ident with a null type_id or ident fails when
		/// written to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type_id", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string type_id
		{
			get
			{
				return this._type_id;
			}
			set
			{
				if ((this._type_id != value))
				{
					this.Ontype_idChanging(value);
					this.SendPropertyChanging();
					this._type_id = value;
					this.SendPropertyChanged("type_id");
					this.Ontype_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ident", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ident
		{
			get
			{
				return this._ident;
			}
			set
			{
				if ((this._ident != value))
				{
					this.OnidentChanging(value);
					this.SendPropertyChanging();
					this._ident = value;
					this.SendPropertyChanged("ident");
					this.OnidentChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means an ident whose parent is set to null, as the parent's detach callback
		/// does during Clear, is deleted on submit when tracked.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_adapter_metadata_message_info_adapter_metadata_ident", Storage="_message_info_adapter_metadata", ThisKey="message_info_adapter_metadata_id", OtherKey="message_info_adapter_metadata_id", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull = true)]
		public message_info_adapter_metadata message_info_adapter_metadata
		{
			get
			{
				return this._message_info_adapter_metadata.Entity;
			}
			set
			{
				message_info_adapter_metadata previousValue = this._message_info_adapter_metadata.Entity;
				// Trace: setting this to metadata row M finds previousValue null, so the reference
				// becomes M and this row is added to M's set. M's attach callback then sets this
				// property to M again, and because previousValue now equals M and is assigned,
				// that inner call changes nothing.
				if (((previousValue != value) 
							|| (this._message_info_adapter_metadata.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._message_info_adapter_metadata.Entity = null;
						previousValue.message_info_adapter_metadata_idents.Remove(this);
					}
					this._message_info_adapter_metadata.Entity = value;
					if ((value != null))
					{
						value.message_info_adapter_metadata_idents.Add(this);
						// Written to the backing field so the lock in the
						// message_info_adapter_metadata_id setter is not triggered.
						this._message_info_adapter_metadata_id = value.message_info_adapter_metadata_id;
					}
					else
					{
						this._message_info_adapter_metadata_id = default(int);
					}
					this.SendPropertyChanged("message_info_adapter_metadata");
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
        #region IPopulateMembers
        /// <summary>
        /// Copies only the two strings and leaves the keys and parent as they were; an ident built
        /// this way gets its parent when it is added to a metadata row's set.
        /// </summary>
        public void populateFromUL(ULident ms)
        {
            this.type_id = ms.TypeId;
            this.ident = ms.Ident;
        }
        /// <summary>
        /// Mirror of populateFromUL, writing the same two strings into ms and nothing else.
        /// </summary>
        public void populateToUL(ULident ms)
        {
            ms.TypeId = this.type_id;
            ms.Ident = this.ident;
        }
        #endregion
    }
}
