/*
 * Maps one row of dbo.message_info_receipt through LINQ to SQL and converts it to and from a
 * ULMessageInfoReceipt. Each column setter compares the new value with the stored one. Only when
 * they differ does it raise PropertyChanging, write the field and raise PropertyChanged with the
 * column name. The message_info association keeps the parent's message_info_receipts collection
 * and the message_info_id key in step, and it locks the key once set. The three receipt enums are
 * stored as TinyInt bytes and converted through EnumSerializer.convertEnum in both directions.
 * populateToUL fills the parent's part of the target before the receipt's own fields.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_receipt")]
	public class message_info_receipt : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_info_receipt, ULMessageInfoReceipt>
	{
		
		/// <summary>
		/// Shared by all instances and used for every PropertyChanging raise; its empty name tells
		/// listeners nothing about which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_receipt_id;
		
		private int _message_info_id;
		
		private System.Nullable<bool> _is_receipt_required;
		
		private byte _receipt_type;
		
		private byte _receipt_context;
		
		private byte _receipt_status;
		
		private System.Nullable<int> _receipt_message_id;
		
		private int _receipt_for_message_id;
		
		private string _receipt_description;
		
		private EntityRef<message_info> _message_info;

		public message_info_receipt()
		{
			// Starts unloaded and unassigned, so message_info_id can be set freely until a parent
			// is attached or loaded.
			this._message_info = default(EntityRef<message_info>);
		}
		
		/// <summary>
		/// Identity key generated by the database and read back into this property after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_receipt_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_receipt_id
		{
			get
			{
				return this._message_info_receipt_id;
			}
			set
			{
				if ((this._message_info_receipt_id != value))
				{
					this.SendPropertyChanging();
					this._message_info_receipt_id = value;
					this.SendPropertyChanged("message_info_receipt_id");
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
					// Throws once the parent reference has been loaded or assigned, because the
					// key then follows message_info; change the parent instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_receipt_required", DbType="Bit")]
		public System.Nullable<bool> is_receipt_required
		{
			get
			{
				return this._is_receipt_required;
			}
			set
			{
				// Lifted comparison on a nullable bool: going from false to null counts as a
				// change and raises both events, while null to null does not.
				if ((this._is_receipt_required != value))
				{
					this.SendPropertyChanging();
					this._is_receipt_required = value;
					this.SendPropertyChanged("is_receipt_required");
				}
			}
		}
		
		/// <summary>
		/// Holds the receipt type as a byte for the TinyInt column, so stored values range from 0
		/// to 255; the populate methods convert it with EnumSerializer for enumMessageReceiptType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_type", DbType="TinyInt NOT NULL")]
		public byte receipt_type
		{
			get
			{
				return this._receipt_type;
			}
			set
			{
				if ((this._receipt_type != value))
				{
					this.SendPropertyChanging();
					this._receipt_type = value;
					this.SendPropertyChanged("receipt_type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_context", DbType="TinyInt NOT NULL")]
		public byte receipt_context
		{
			get
			{
				return this._receipt_context;
			}
			set
			{
				if ((this._receipt_context != value))
				{
					this.SendPropertyChanging();
					this._receipt_context = value;
					this.SendPropertyChanged("receipt_context");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_status", DbType="TinyInt NOT NULL")]
		public byte receipt_status
		{
			get
			{
				return this._receipt_status;
			}
			set
			{
				if ((this._receipt_status != value))
				{
					this.SendPropertyChanging();
					this._receipt_status = value;
					this.SendPropertyChanged("receipt_status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_message_id", DbType="Int")]
		public System.Nullable<int> receipt_message_id
		{
			get
			{
				return this._receipt_message_id;
			}
			set
			{
				if ((this._receipt_message_id != value))
				{
					this.SendPropertyChanging();
					this._receipt_message_id = value;
					this.SendPropertyChanged("receipt_message_id");
				}
			}
		}
		
		/// <summary>
		/// Plain NOT NULL integer column with no association, so unlike message_info_id it has no
		/// guard and can be changed at any time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_for_message_id", DbType="Int NOT NULL")]
		public int receipt_for_message_id
		{
			get
			{
				return this._receipt_for_message_id;
			}
			set
			{
				if ((this._receipt_for_message_id != value))
				{
					this.SendPropertyChanging();
					this._receipt_for_message_id = value;
					this.SendPropertyChanged("receipt_for_message_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_description", DbType="NVarChar(MAX)")]
		public string receipt_description
		{
			get
			{
				return this._receipt_description;
			}
			set
			{
				if ((this._receipt_description != value))
				{
					this.SendPropertyChanging();
					this._receipt_description = value;
					this.SendPropertyChanged("receipt_description");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes a null assignment mark this receipt for deletion on submit;
		/// DeleteRule records that deleting the parent message_info cascades to its receipts.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_receipt", Storage="_message_info", ThisKey="message_info_id", OtherKey="message_info_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info message_info
		{
            get 
			{ 
				return this._message_info.Entity;
			}
			set
			{
				message_info previousValue = this._message_info.Entity;
				// Also taken when the reference was never loaded or assigned, so the first
				// assignment runs the body and sets the key.
				if (((previousValue != value) 
							|| (this._message_info.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that a handler on the old parent's collection
						// that sets this property to null finds no change to make and does not
						// re-enter this path.
						this._message_info.Entity = null;
						previousValue.message_info_receipts.Remove(this);
					}
					this._message_info.Entity = value;
					if ((value != null))
					{
						value.message_info_receipts.Add(this);
						// Copies the parent's key straight into the field, bypassing the guarded
						// setter: a parent with id 42 leaves 42, and null resets the key to 0.
						this._message_info_id = value.message_info_id;
					}
					else
					{
						this._message_info_id = default(int);
					}
					this.SendPropertyChanged("message_info");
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
        /// Copies every column except the two keys, through the setters so change events fire; the
        /// parent is not touched here, and a null ms throws NullReferenceException.
        /// </summary>
        public void populateFromUL(ULMessageInfoReceipt ms)
        {
            this.is_receipt_required = ms.IsReceiptRequired;
            // Each receipt enum is turned into the byte for its TinyInt column by EnumSerializer
            // for its own enum type.
            this.receipt_type = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<enumMessageReceiptType>.convertEnum(ms.ReceiptType);
            this.receipt_context = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<enumMessageReceiptContext>.convertEnum(ms.ReceiptContext);
            this.receipt_status = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<enumMessageReceiptStatus>.convertEnum(ms.ReceiptStatus);
            this.receipt_message_id = ms.ReceiptMessageId;
            this.receipt_for_message_id = ms.ReceiptForMessageId;
            this.receipt_description = ms.ReceiptDescription;
        }

        /// <summary>
        /// message_info must already be loaded or assigned, otherwise the first call throws
        /// NullReferenceException.
        /// </summary>
        public void populateToUL(ULMessageInfoReceipt ms)
        {
            this.message_info.populateToUL(ms);   // tar hand om referanser oppover i databasen.

            // Written after the parent's call, so for any property both set, these receipt values
            // are what remain in ms.
            ms.IsReceiptRequired = this.is_receipt_required;
            // The stored bytes go back to enum values through the same EnumSerializer types used
            // in populateFromUL.
            ms.ReceiptType = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<enumMessageReceiptType>.convertEnum(this.receipt_type);
            ms.ReceiptContext = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<enumMessageReceiptContext>.convertEnum(this.receipt_context);
            ms.ReceiptStatus = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<enumMessageReceiptStatus>.convertEnum(this.receipt_status);
            ms.ReceiptMessageId = this.receipt_message_id;
            ms.ReceiptForMessageId = this.receipt_for_message_id;
            ms.ReceiptDescription = this.receipt_description;
        }
    }
}
#pragma warning restore 1591
