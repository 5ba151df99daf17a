/*
 * Maps one row of dbo.message_info_attachment_data: a single key/value pair, each part up to 255
 * characters and not null, belonging to one message_info_attachment through
 * message_info_attachment_id. Setters raise PropertyChanging and PropertyChanged only when a value
 * really changes. The message_info_attachment property keeps the foreign key and the parent's
 * message_info_attachment_datas set in step, and it works with that parent's attach and detach
 * callbacks without looping. populateFromUL and populateToUL convert between a row and a
 * KeyValuePair<string, string>, and neither touches the ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_attachment_data")]
	public class message_info_attachment_data : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The shared empty-name args tell listeners that the row will change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_attachment_data_id;
		
		private int _message_info_attachment_id;
		
		private string _data_key;
		
		private string _data_value;
		
		private EntityRef<message_info_attachment> _message_info_attachment;

        #region Constructors
        public message_info_attachment_data()
		{
			// The reference starts unset, so the first assignment of message_info_attachment
			// always runs the setter body.
			this._message_info_attachment = default(EntityRef<message_info_attachment>);
		}
        #endregion

        #region Properties
        /// <summary>
        /// The database generates this identity key, and AutoSync.OnInsert copies it back after
        /// insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_attachment_data_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_attachment_data_id
		{
			get
			{
				return this._message_info_attachment_data_id;
			}
			set
			{
				if ((this._message_info_attachment_data_id != value))
				{
					this.SendPropertyChanging();
					this._message_info_attachment_data_id = value;
					this.SendPropertyChanged("message_info_attachment_data_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_attachment_id", DbType="Int NOT NULL")]
		public int message_info_attachment_id
		{
			get
			{
				return this._message_info_attachment_id;
			}
			set
			{
				if ((this._message_info_attachment_id != value))
				{
					// While the parent reference is loaded or assigned, the key must change
					// through message_info_attachment instead, because a direct write would split
					// key and reference.
					if (this._message_info_attachment.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._message_info_attachment_id = value;
					this.SendPropertyChanged("message_info_attachment_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_data_key", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string data_key
		{
			get
			{
				return this._data_key;
			}
			set
			{
				if ((this._data_key != value))
				{
					this.SendPropertyChanging();
					this._data_key = value;
					this.SendPropertyChanged("data_key");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_data_value", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string data_value
		{
			get
			{
				return this._data_value;
			}
			set
			{
				if ((this._data_value != value))
				{
					this.SendPropertyChanging();
					this._data_value = value;
					this.SendPropertyChanged("data_value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_attachment_message_info_attachment_data", Storage="_message_info_attachment", ThisKey="message_info_attachment_id", OtherKey="message_info_attachment_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info_attachment message_info_attachment
		{
			get
			{
				return this._message_info_attachment.Entity;
			}
			set
			{
				message_info_attachment previousValue = this._message_info_attachment.Entity;
				// Trace for row.message_info_attachment = A on a new row: the reference is unset,
				// so the body runs. Entity becomes A, then A's set Add calls A's attach callback,
				// which assigns A here again. That nested call finds previousValue equal to A with
				// a value assigned and does nothing, so the loop ends.
				if (((previousValue != value) 
							|| (this._message_info_attachment.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared first because the old parent's detach callback
						// assigns null here. That callback then finds null already set and
						// returns.
						this._message_info_attachment.Entity = null;
						previousValue.message_info_attachment_datas.Remove(this);
					}
					this._message_info_attachment.Entity = value;
					if ((value != null))
					{
						value.message_info_attachment_datas.Add(this);
						// The key takes whatever id the parent holds at this moment.
						this._message_info_attachment_id = value.message_info_attachment_id;
					}
					else
					{
						// DeleteOnNull is set in the mapping, so a row detached this way is
						// deleted by LINQ to SQL on submit rather than left without a parent.
						this._message_info_attachment_id = default(int);
					}
					this.SendPropertyChanged("message_info_attachment");
				}
			}
		}
        #endregion
		
		#region Events
        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
        #endregion
		
		#region Methods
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
        #endregion
        #region Functions
        public void populateFromUL(KeyValuePair<string, string> ms)
		{
			// Copies the pair unchanged. The ids and the parent link are left for the parent's
			// attach callback or the caller to set.
			this.data_key = ms.Key;
			this.data_value = ms.Value;
		}

		public KeyValuePair<string,string> populateToUL()
		{
			// Builds a fresh pair from the two stored strings, the reverse of populateFromUL.
			return new KeyValuePair<string,string>(this.data_key, this.data_value);
		}
        #endregion
	}
}
