/*
 * Maps one row of dbo.message_info_attachment for LINQ to SQL: a status byte, its settings as an
 * XML string, a link to its parent message_info row, and child message_info_attachment_data rows
 * that hold key/value pairs. Each column setter raises PropertyChanging before and PropertyChanged
 * after a real change, so a change tracker sees every edit. The two association properties and the
 * constructor's EntitySet callbacks keep the foreign keys and both ends of each relation
 * consistent. populateFromUL fills the row and new child rows from a ULMessageInfoAttachment.
 * populateToUL needs message_info set, because it first lets the parent write its own fields and
 * then writes this row's data back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using CommonTools = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_attachment")]
	public class message_info_attachment : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_info_attachment, ULMessageInfoAttachment>
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// listeners learn that the entity is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_attachment_id;
		
		private int _message_info_id;
		
		private byte _message_attachment_status;
		
		private string _attachment_setting_xml;
		
		private EntitySet<message_info_attachment_data> _message_info_attachment_datas;
		
		private EntityRef<message_info> _message_info;

       

        #region Constructors
        public message_info_attachment()
		{
			// Adding a data row to this set runs attach_message_info_attachment_datas and removing
			// one runs detach_message_info_attachment_datas, so each row's back-reference and
			// foreign key follow its membership.
			this._message_info_attachment_datas = new EntitySet<message_info_attachment_data>(new Action<message_info_attachment_data>(this.attach_message_info_attachment_datas), new Action<message_info_attachment_data>(this.detach_message_info_attachment_datas));
			// An unset EntityRef has HasLoadedOrAssignedValue false, so message_info_id may be
			// written directly until the reference is first loaded or assigned.
			this._message_info = default(EntityRef<message_info>);
		}
        #endregion

        #region Properties
        /// <summary>
        /// The database generates this identity key, and AutoSync.OnInsert copies it back after
        /// insert, so a new row holds 0 until it is saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_attachment_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._message_info_attachment_id = value;
					this.SendPropertyChanged("message_info_attachment_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_id", DbType="Int NOT NULL")]
		public int message_info_id
		{
			get
			{
				return this._message_info_id;
			}
			set
			{
				if ((this._message_info_id != value))
				{
					// Once the reference is loaded or assigned, the key may change only through
					// the message_info property, because a direct write would leave key and
					// reference disagreeing.
					if (this._message_info.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._message_info_id = value;
					this.SendPropertyChanged("message_info_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_attachment_status", DbType="TinyInt NOT NULL")]
		public byte message_attachment_status
		{
			get
			{
				return this._message_attachment_status;
			}
			set
			{
				if ((this._message_attachment_status != value))
				{
					this.SendPropertyChanging();
					this._message_attachment_status = value;
					this.SendPropertyChanged("message_attachment_status");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_attachment_setting_xml", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string attachment_setting_xml
		{
			get
			{
				return this._attachment_setting_xml;
			}
			set
			{
				if ((this._attachment_setting_xml != value))
				{
					this.SendPropertyChanging();
					this._attachment_setting_xml = value;
					this.SendPropertyChanged("attachment_setting_xml");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_attachment_message_info_attachment_data", Storage="_message_info_attachment_datas", ThisKey="message_info_attachment_id", OtherKey="message_info_attachment_id")]
		public EntitySet<message_info_attachment_data> message_info_attachment_datas
		{
			get
			{
				return this._message_info_attachment_datas;
			}
			set
			{
				// Assign replaces the set's contents, so the attach and detach callbacks run for
				// the rows that are added and removed.
				this._message_info_attachment_datas.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_attachment", Storage="_message_info", ThisKey="message_info_id", OtherKey="message_info_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info message_info
		{
			get
			{
				return this._message_info.Entity;
			}
			set
			{
				message_info previousValue = this._message_info.Entity;
				// The body also runs on the first assignment of an equal value, so the key is
				// synced at least once.
				if (((previousValue != value) 
							|| (this._message_info.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection drops this
						// row, so a callback that sets this property back to null finds nothing to
						// change and returns instead of recursing.
						this._message_info.Entity = null;
						previousValue.message_info_attachments.Remove(this);
					}
					// The reference is set before Add for the same reason: a callback that assigns
					// value back here sees it already in place.
					this._message_info.Entity = value;
					if ((value != null))
					{
						value.message_info_attachments.Add(this);
						this._message_info_id = value.message_info_id;
					}
					else
					{
						// Null detaches the row and resets the key to 0. Because the mapping sets
						// DeleteOnNull, LINQ to SQL deletes the row when changes are submitted.
						this._message_info_id = default(int);
					}
					this.SendPropertyChanged("message_info");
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
		
		private void attach_message_info_attachment_datas(message_info_attachment_data entity)
		{
			// The parent raises its own changing event, because its child collection is changing.
			this.SendPropertyChanging();
			// Setting the row's back-reference also copies this row's id into the row's foreign
			// key.
			entity.message_info_attachment = this;
		}
		
		private void detach_message_info_attachment_datas(message_info_attachment_data entity)
		{
			this.SendPropertyChanging();
			entity.message_info_attachment = null;
		}
		#endregion

		public void populateFromUL(ULMessageInfoAttachment ms)
		{
			// A null Info leaves the row untouched. Otherwise the enum status is converted to the
			// stored byte and Setting is stored as serialized XML.
			if (ms.Info != null)
			{
				this.message_attachment_status = CommonTools.EnumSerializer<enumMessageAttachmentStatus>.convertEnum(ms.Info.Status);
				this.attachment_setting_xml = Serializer.SerializeObject(ms.Info.Setting);
				// Each pair becomes a new data row appended to the set, and existing rows are
				// kept: with two rows present and three pairs, the set ends with five.
				if (ms.Info.KeyValuePairs != null)
				{
					message_info_attachment_data adata;
					foreach(KeyValuePair<string, string> kv in ms.Info.KeyValuePairs)
					{
						adata = new message_info_attachment_data();
						adata.populateFromUL(kv);
						this.message_info_attachment_datas.Add(adata);
					}
				}
			}
		}
		public void populateToUL(ULMessageInfoAttachment ms)
		{
			// message_info must be non-null here. The parent row writes its own fields into ms
			// before the attachment data is added.
			this.message_info.populateToUL(ms);
			// Existing Info and KeyValuePairs objects are reused, so pairs are appended after any
			// already in the list.
			if (ms.Info == null) ms.Info = new MessageAttachmentInfo();
			
			ms.Info.Status = CommonTools.EnumSerializer<enumMessageAttachmentStatus>.convertEnum(this.message_attachment_status);
			// Reverses populateFromUL by deserializing the stored XML back into an
			// AttachmentSetting.
			ms.Info.Setting = Serializer.DeserializeObject<AttachmentSetting>(this.attachment_setting_xml);
			if (ms.Info.KeyValuePairs == null) ms.Info.KeyValuePairs = new List<KeyValuePair<string, string>>();
			foreach(message_info_attachment_data amd in this.message_info_attachment_datas)
			{
				ms.Info.KeyValuePairs.Add(amd.populateToUL());
			}

		}
	}
}
