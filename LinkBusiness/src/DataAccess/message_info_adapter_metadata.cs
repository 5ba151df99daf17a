/*
 * Maps one row of message_info_adapter_metadata for LINQ to SQL and converts it to and from a
 * ULMessageInfoAdapterMetadata object. Each row belongs to one message_info_adapter through
 * message_info_adapter_id and owns a set of ident rows. The association setters on both ends call
 * each other so that the parent's set, the child's reference and the foreign key stay consistent.
 * Scalar setters skip equal values and otherwise raise PropertyChanging, store the value, then
 * raise PropertyChanged for the change tracker. The two populate methods copy four text fields and
 * the ident list, and leave receipt_for_message_id and the ebxml columns untouched.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Unique.Common.Libraries.Tools;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_adapter_metadata")]
	public partial class message_info_adapter_metadata : INotifyPropertyChanging, INotifyPropertyChanged,IPopulate<message_info_adapter_metadata, ULMessageInfoAdapterMetadata>
	{
		
		/// <summary>
		/// Shared, empty-named args reused by every PropertyChanging event of every instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_adapter_metadata_id;
		
		private int _message_info_adapter_id;
		
		private string _sender_name;
		
		private string _receiver_name;
		
		private string _message_type;
		
		private string _conversation_id;
		
		private System.Nullable<int> _receipt_for_message_id;
		
		private string _ebxml_process;
		
		private string _ebxml_service;
		
		private string _ebxml_action;
		
		private string _ebxml_role_sender;
		
		private string _ebxml_role_receiver;
		
		/// <summary>
		/// Ident children; the constructor's callbacks point each ident added here back at this
		/// row.
		/// </summary>
		private EntitySet<message_info_adapter_metadata_ident> _message_info_adapter_metadata_idents;
		
		/// <summary>
		/// Parent reference; once loaded or assigned, it blocks direct writes to
		/// message_info_adapter_id.
		/// </summary>
		private EntityRef<message_info_adapter> _message_info_adapter;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onmessage_info_adapter_metadata_idChanging(int value);
    partial void Onmessage_info_adapter_metadata_idChanged();
    partial void Onmessage_info_adapter_idChanging(int value);
    partial void Onmessage_info_adapter_idChanged();
    partial void Onsender_nameChanging(string value);
    partial void Onsender_nameChanged();
    partial void Onreceiver_nameChanging(string value);
    partial void Onreceiver_nameChanged();
    partial void Onmessage_typeChanging(string value);
    partial void Onmessage_typeChanged();
    partial void Onconversation_idChanging(string value);
    partial void Onconversation_idChanged();
    partial void Onreceipt_for_message_idChanging(System.Nullable<int> value);
    partial void Onreceipt_for_message_idChanged();
    partial void Onebxml_processChanging(string value);
    partial void Onebxml_processChanged();
    partial void Onebxml_serviceChanging(string value);
    partial void Onebxml_serviceChanged();
    partial void Onebxml_actionChanging(string value);
    partial void Onebxml_actionChanged();
    partial void Onebxml_role_senderChanging(string value);
    partial void Onebxml_role_senderChanged();
    partial void Onebxml_role_receiverChanging(string value);
    partial void Onebxml_role_receiverChanged();
    #endregion

		
		public message_info_adapter_metadata()
		{
			// Wires the add and remove callbacks so that membership in the ident set and each
			// ident's parent reference change together.
			this._message_info_adapter_metadata_idents = new EntitySet<message_info_adapter_metadata_ident>(new Action<message_info_adapter_metadata_ident>(this.attach_message_info_adapter_metadata_idents), new Action<message_info_adapter_metadata_ident>(this.detach_message_info_adapter_metadata_idents));
			this._message_info_adapter = default(EntityRef<message_info_adapter>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity filled by the database on insert and read back through AutoSync, so a new row
		/// reads 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_adapter_metadata_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onmessage_info_adapter_metadata_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_adapter_metadata_id = value;
					this.SendPropertyChanged("message_info_adapter_metadata_id");
					this.Onmessage_info_adapter_metadata_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_adapter_id", DbType="Int NOT NULL")]
		public int message_info_adapter_id
		{
			get
			{
				return this._message_info_adapter_id;
			}
			set
			{
				if ((this._message_info_adapter_id != value))
				{
					// After the parent is known, the raw key cannot be set directly; assign
					// message_info_adapter instead, whose setter writes the backing field.
					if (this._message_info_adapter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_info_adapter_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_adapter_id = value;
					this.SendPropertyChanged("message_info_adapter_id");
					this.Onmessage_info_adapter_idChanged();
				}
			}
		}
		
		/// <summary>
		/// These NVarChar(255) columns accept null, unlike the NOT NULL text columns of the adapter
		/// and ident tables.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sender_name", DbType="NVarChar(255)")]
		public string sender_name
		{
			get
			{
				return this._sender_name;
			}
			set
			{
				if ((this._sender_name != value))
				{
					this.Onsender_nameChanging(value);
					this.SendPropertyChanging();
					this._sender_name = value;
					this.SendPropertyChanged("sender_name");
					this.Onsender_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receiver_name", DbType="NVarChar(255)")]
		public string receiver_name
		{
			get
			{
				return this._receiver_name;
			}
			set
			{
				if ((this._receiver_name != value))
				{
					this.Onreceiver_nameChanging(value);
					this.SendPropertyChanging();
					this._receiver_name = value;
					this.SendPropertyChanged("receiver_name");
					this.Onreceiver_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_type", DbType="NVarChar(255)")]
		public string message_type
		{
			get
			{
				return this._message_type;
			}
			set
			{
				if ((this._message_type != value))
				{
					this.Onmessage_typeChanging(value);
					this.SendPropertyChanging();
					this._message_type = value;
					this.SendPropertyChanged("message_type");
					this.Onmessage_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_conversation_id", DbType="NVarChar(255)")]
		public string conversation_id
		{
			get
			{
				return this._conversation_id;
			}
			set
			{
				if ((this._conversation_id != value))
				{
					this.Onconversation_idChanging(value);
					this.SendPropertyChanging();
					this._conversation_id = value;
					this.SendPropertyChanged("conversation_id");
					this.Onconversation_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_for_message_id", DbType="Int")]
		public System.Nullable<int> receipt_for_message_id
		{
			get
			{
				return this._receipt_for_message_id;
			}
			set
			{
				// Nullable comparison here treats null and any number as different and two nulls
				// as equal, so clearing an already-null value raises no events.
				if ((this._receipt_for_message_id != value))
				{
					this.Onreceipt_for_message_idChanging(value);
					this.SendPropertyChanging();
					this._receipt_for_message_id = value;
					this.SendPropertyChanged("receipt_for_message_id");
					this.Onreceipt_for_message_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ebxml_process", DbType="NVarChar(255)")]
		public string ebxml_process
		{
			get
			{
				return this._ebxml_process;
			}
			set
			{
				if ((this._ebxml_process != value))
				{
					this.Onebxml_processChanging(value);
					this.SendPropertyChanging();
					this._ebxml_process = value;
					this.SendPropertyChanged("ebxml_process");
					this.Onebxml_processChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ebxml_service", DbType="NVarChar(255)")]
		public string ebxml_service
		{
			get
			{
				return this._ebxml_service;
			}
			set
			{
				if ((this._ebxml_service != value))
				{
					this.Onebxml_serviceChanging(value);
					this.SendPropertyChanging();
					this._ebxml_service = value;
					this.SendPropertyChanged("ebxml_service");
					this.Onebxml_serviceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ebxml_action", DbType="NVarChar(255)")]
		public string ebxml_action
		{
			get
			{
				return this._ebxml_action;
			}
			set
			{
				if ((this._ebxml_action != value))
				{
					this.Onebxml_actionChanging(value);
					this.SendPropertyChanging();
					this._ebxml_action = value;
					this.SendPropertyChanged("ebxml_action");
					this.Onebxml_actionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ebxml_role_sender", DbType="NVarChar(255)")]
		public string ebxml_role_sender
		{
			get
			{
				return this._ebxml_role_sender;
			}
			set
			{
				if ((this._ebxml_role_sender != value))
				{
					this.Onebxml_role_senderChanging(value);
					this.SendPropertyChanging();
					this._ebxml_role_sender = value;
					this.SendPropertyChanged("ebxml_role_sender");
					this.Onebxml_role_senderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ebxml_role_receiver", DbType="NVarChar(255)")]
		public string ebxml_role_receiver
		{
			get
			{
				return this._ebxml_role_receiver;
			}
			set
			{
				if ((this._ebxml_role_receiver != value))
				{
					this.Onebxml_role_receiverChanging(value);
					this.SendPropertyChanging();
					this._ebxml_role_receiver = value;
					this.SendPropertyChanged("ebxml_role_receiver");
					this.Onebxml_role_receiverChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_adapter_metadata_message_info_adapter_metadata_ident", Storage="_message_info_adapter_metadata_idents", ThisKey="message_info_adapter_metadata_id", OtherKey="message_info_adapter_metadata_id")]
		public EntitySet<message_info_adapter_metadata_ident> message_info_adapter_metadata_idents
		{
			get
			{
				return this._message_info_adapter_metadata_idents;
			}
			set
			{
				this._message_info_adapter_metadata_idents.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes a tracked row whose parent becomes null be deleted on submit, and the
		/// CASCADE rule removes these rows when their adapter row is deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_adapter_message_info_adapter_metadata", Storage="_message_info_adapter", ThisKey="message_info_adapter_id", OtherKey="message_info_adapter_id", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull = true)]
		public message_info_adapter message_info_adapter
		{
			get
			{
				return this._message_info_adapter.Entity;
			}
			set
			{
				message_info_adapter previousValue = this._message_info_adapter.Entity;
				// Trace for setting this to adapter P: previousValue is null, so the reference
				// becomes P and this row is added to P's set. P's attach callback then sets this
				// property to P again, and since previousValue now equals P and is assigned, that
				// inner call does nothing.
				if (((previousValue != value) 
							|| (this._message_info_adapter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means the old parent's detach
						// callback, which sets this property to null, finds nothing left to
						// change.
						this._message_info_adapter.Entity = null;
						previousValue.message_info_adapter_metadatas.Remove(this);
					}
					this._message_info_adapter.Entity = value;
					if ((value != null))
					{
						value.message_info_adapter_metadatas.Add(this);
						// Written to the backing field so the lock in the message_info_adapter_id
						// setter is not tripped; while the parent is unsaved its id is still 0,
						// and LINQ to SQL sets the real key when it inserts the pair.
						this._message_info_adapter_id = value.message_info_adapter_id;
					}
					else
					{
						this._message_info_adapter_id = default(int);
					}
					this.SendPropertyChanged("message_info_adapter");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the change so listeners such as the change tracker can capture old values.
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
		/// Called when an ident joins the set; the ident's setter records this row as its parent
		/// and copies this row's id into its foreign key.
		/// </summary>
		private void attach_message_info_adapter_metadata_idents(message_info_adapter_metadata_ident entity)
		{
			this.SendPropertyChanging();
			entity.message_info_adapter_metadata = this;
		}
		
		/// <summary>
		/// Called when an ident leaves the set, including on Clear; since the ident's association
		/// has DeleteOnNull, a tracked ident removed this way is deleted on submit.
		/// </summary>
		private void detach_message_info_adapter_metadata_idents(message_info_adapter_metadata_ident entity)
		{
			this.SendPropertyChanging();
			entity.message_info_adapter_metadata = null;
		}
        #region IPopulateMembers
        /// <summary>
        /// Copies sender, receiver, message type and conversation id from ms and rebuilds the ident
        /// set from ms.Idents. Every other column keeps its current value.
        /// </summary>
        public void populateFromUL(ULMessageInfoAdapterMetadata ms)
        {
            this.sender_name = ms.SenderName;
            this.receiver_name = ms.ReceiverName;
            this.message_type = ms.MessageType;
            this.conversation_id = ms.ConversationId;

            //For child elements
            this.message_info_adapter_metadata_idents.Clear();
            // Each converted ident passes through the attach callback, so its parent reference and
            // foreign key point at this row.
            this.message_info_adapter_metadata_idents.AddRange(Serializer.ConvertList<message_info_adapter_metadata_ident, ULident>(ms.Idents));
        }
        /// <summary>
        /// Writes the same four fields back into ms and replaces ms.Idents with a freshly converted
        /// list of every ident in the set, not just the first.
        /// </summary>
        public void populateToUL(ULMessageInfoAdapterMetadata ms)
        {
            ms.SenderName = this.sender_name;
            ms.ReceiverName = this.receiver_name;
            ms.MessageType = this.message_type;
            ms.ConversationId = this.conversation_id;

            //For child elements
            ms.Idents = Serializer.ConvertListObservable<message_info_adapter_metadata_ident, ULident>(this.message_info_adapter_metadata_idents);
        }
        #endregion

        
    }
}
