/*
 * LINQ to SQL entity for the dbo.message_info_sms_psw table, with one row per SMS record belonging
 * to a parent message_info row. Each property setter raises PropertyChanging before a real change
 * and PropertyChanged after it, so the DataContext can track edits. The message_info association
 * keeps the foreign key and the parent's child collection in step. populateFromUL copies an
 * ULMessageInfoPSWinCom into the row's own columns, and populateToUL copies them back after first
 * letting the parent row fill its share of the same object.
 */
#pragma warning disable 1591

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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_sms_psw")]
	public class message_info_sms_psw : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_info_sms_psw, Galbemex.Samhandling.Link.LinkBusiness.Classes.ULMessageInfoPSWinCom>
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// no arguments object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_sms_psw_id;
		
		private int _message_info_id;
		
		private string _sender;
		
		private string _receiver;
		
		private string _message;
		
		private System.DateTime _sent_time;
		
		private byte _status;
		
		private string _status_text;
		
		private System.Nullable<System.DateTime> _status_time;
		
		private bool _receipt_request_receipt;
		
		private string _reference;
		
		/// <summary>
		/// Holds the parent row; its HasLoadedOrAssignedValue flag tells the message_info_id setter
		/// whether the key may still be set directly.
		/// </summary>
		private EntityRef<message_info> _message_info;

		public message_info_sms_psw()
		{
			// Starts with no parent loaded or assigned, so message_info_id can be set freely until
			// the association is used.
			this._message_info = default(EntityRef<message_info>);
		}

		/// <summary>
		/// Identity key filled by the database; AutoSync.OnInsert reads it back after insert, so a
		/// new row reads 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_sms_psw_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_sms_psw_id
		{
			get
			{
				return this._message_info_sms_psw_id;
			}
			set
			{
				// Notifications fire only when the value really differs, so assigning the current
				// value records no change.
				if ((this._message_info_sms_psw_id != value))
				{
					this.SendPropertyChanging();
					this._message_info_sms_psw_id = value;
					this.SendPropertyChanged("message_info_sms_psw_id");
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
					// Once a parent entity is loaded or assigned, the key can only move through
					// the message_info property; setting it here throws
					// ForeignKeyReferenceAlreadyHasValueException.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sender", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string sender
		{
			get
			{
				return this._sender;
			}
			set
			{
				if ((this._sender != value))
				{
					this.SendPropertyChanging();
					this._sender = value;
					this.SendPropertyChanged("sender");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receiver", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string receiver
		{
			get
			{
				return this._receiver;
			}
			set
			{
				if ((this._receiver != value))
				{
					this.SendPropertyChanging();
					this._receiver = value;
					this.SendPropertyChanged("receiver");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string message
		{
			get
			{
				return this._message;
			}
			set
			{
				if ((this._message != value))
				{
					this.SendPropertyChanging();
					this._message = value;
					this.SendPropertyChanged("message");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sent_time", DbType="DateTime NOT NULL")]
		public System.DateTime sent_time
		{
			get
			{
				return this._sent_time;
			}
			set
			{
				if ((this._sent_time != value))
				{
					this.SendPropertyChanging();
					this._sent_time = value;
					this.SendPropertyChanged("sent_time");
				}
			}
		}
		
		/// <summary>
		/// Stored as a tinyint; the populate methods convert between this byte and enumSMSStatus
		/// with EnumSerializer.convertEnum.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", DbType="TinyInt NOT NULL")]
		public byte status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status_text", DbType="NVarChar(255)")]
		public string status_text
		{
			get
			{
				return this._status_text;
			}
			set
			{
				if ((this._status_text != value))
				{
					this.SendPropertyChanging();
					this._status_text = value;
					this.SendPropertyChanged("status_text");
				}
			}
		}
		
		/// <summary>
		/// Nullable, unlike sent_time, so a row can exist before any status time is known.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status_time", DbType="DateTime")]
		public System.Nullable<System.DateTime> status_time
		{
			get
			{
				return this._status_time;
			}
			set
			{
				if ((this._status_time != value))
				{
					this.SendPropertyChanging();
					this._status_time = value;
					this.SendPropertyChanged("status_time");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_request_receipt", DbType="Bit NOT NULL")]
		public bool receipt_request_receipt
		{
			get
			{
				return this._receipt_request_receipt;
			}
			set
			{
				if ((this._receipt_request_receipt != value))
				{
					this.SendPropertyChanging();
					this._receipt_request_receipt = value;
					this.SendPropertyChanged("receipt_request_receipt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reference", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string reference
		{
			get
			{
				return this._reference;
			}
			set
			{
				if ((this._reference != value))
				{
					this.SendPropertyChanging();
					this._reference = value;
					this.SendPropertyChanged("reference");
				}
			}
		}

		/// <summary>
		/// With DeleteOnNull set, setting this property to null marks the row for deletion on
		/// submit rather than leaving an orphan; the database also cascades deletes from the
		/// parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_sms_psw", Storage="_message_info", ThisKey="message_info_id", OtherKey="message_info_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info message_info
		{
			get
			{
				return this._message_info.Entity;
			}
			set
			{
				message_info previousValue = this._message_info.Entity;
				// Also runs when nothing has been loaded or assigned yet, so a first assignment is
				// wired up even if it equals the current Entity value.
				if (((previousValue != value) 
							|| (this._message_info.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is changed,
						// so the row no longer points at the old parent while that removal
						// happens.
						this._message_info.Entity = null;
						previousValue.message_info_sms_psws.Remove(this);
					}
					this._message_info.Entity = value;
					if ((value != null))
					{
						value.message_info_sms_psws.Add(this);
						// Writes the backing field directly, because the message_info_id setter
						// would throw now that an entity is assigned.
						this._message_info_id = value.message_info_id;
					}
					else
					{
						// Detaching the parent resets the key to 0.
						this._message_info_id = default(int);
					}
					this.SendPropertyChanged("message_info");
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null) PropertyChanging(this, emptyChangingEventArgs);
		}
		
        public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Unlike PropertyChanging, each raise creates new arguments carrying the property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}		




		/// <summary>
		/// Populate this table from a UL class
		/// </summary>
		/// <param name="ms">A valid UL class</param>
		public void populateFromUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULMessageInfoPSWinCom ms)
		{
			// Only this row's own columns are filled; the parent link and message_info_id must be
			// set separately before the row can be saved.
			sender = ms.Sender;
			receiver = ms.Receiver;
			message = ms.Message;
			sent_time = ms.SendTime;
			// Converts the enum status from the UL object into the byte stored in the status
			// column.
			status = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSStatus>.convertEnum(ms.Status);
			status_text = ms.StatusText;
			status_time = ms.StatusTime;
			receipt_request_receipt = ms.RequestReceipt;
			reference = ms.Reference;
		} // End of populateFromUL

		/// <summary>
		/// Populate a UL class from this table
		/// </summary>
		/// <param name="ms">A valid UL class</param>
		public void populateToUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULMessageInfoPSWinCom ms)
		{
			// The parent row fills its share of the UL object first; with no parent attached,
			// message_info is null and this call throws NullReferenceException.
			message_info.populateToUL(ms);
			
			ms.Sender = sender;
			ms.Receiver = receiver;
			ms.Message = message;
			ms.SendTime = sent_time;
			// Reverse of the conversion in populateFromUL, turning the stored byte back into
			// enumSMSStatus.
			ms.Status = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSStatus>.convertEnum(status);
			ms.StatusText = status_text;
			ms.StatusTime = status_time;
			ms.RequestReceipt = receipt_request_receipt;
			ms.Reference = reference;
		} // end of populateToUL
	}
}
#pragma warning restore 1591
