/*
 * Maps one row of dbo.message_info_message_detail, holding a message type and a payload message
 * id, to a LINQ to SQL entity tied to a parent message_info row, and copies those fields to and
 * from a Classes.ULMessageInfoMessageDetail. Setters raise change events so a DataContext can
 * track edits, and the message_info setter keeps the foreign key, the reference and the parent's
 * message_info_message_details collection consistent. Filling from ms only writes fields that are
 * still null, while copying out always overwrites.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using Classes = Galbemex.Samhandling.Link.LinkBusiness.Classes;



	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_message_detail")]
	public class message_info_message_detail : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_info_message_detail, Classes.ULMessageInfoMessageDetail>
	{
		
		/// <summary>
		/// One shared instance; the changing event names no property, so listeners only learn that
		/// something on this entity is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _message_info_message_detail_id;
		private int _message_info_id;
		private string _message_type;
		private string _payload_message_id;
		private EntityRef<message_info> _message_info;
		public message_info_message_detail()
		{
			this._message_info = default(EntityRef<message_info>);
		}
		
		/// <summary>
		/// Generated by the database identity; AutoSync.OnInsert copies the new value back after
		/// insert, so before saving it stays 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_message_detail_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_message_detail_id
		{
			get
			{
				return this._message_info_message_detail_id;
			}
			set
			{
				if ((this._message_info_message_detail_id != value))
				{
					this.SendPropertyChanging();
					this._message_info_message_detail_id = value;
					this.SendPropertyChanged("message_info_message_detail_id");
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
					// When the parent reference is already loaded or assigned, the key must change
					// through message_info instead, so a differing value here throws.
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
		
		/// <summary>
		/// Nullable column; populateFromUL treats null as not yet set.
		/// </summary>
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
					this.SendPropertyChanging();
					this._message_type = value;
					this.SendPropertyChanged("message_type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payload_message_id", DbType="NVarChar(255)")]
		public string payload_message_id
		{
			get
			{
				return this._payload_message_id;
			}
			set
			{
				if ((this._payload_message_id != value))
				{
					this.SendPropertyChanging();
					this._payload_message_id = value;
					this.SendPropertyChanged("payload_message_id");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes clearing this reference delete the detail row on the next
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_message_detail", Storage="_message_info", ThisKey="message_info_id", OtherKey="message_info_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info message_info
		{
			get
			{
				return this._message_info.Entity;
			}
			set
			{
				message_info previousValue = this._message_info.Entity;
				// Also passes when nothing has been loaded or assigned yet, so a first assignment
				// of null is recorded.
				if (((previousValue != value) 
							|| (this._message_info.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._message_info.Entity = null;
						previousValue.message_info_message_details.Remove(this);
					}
					this._message_info.Entity = value;
					if ((value != null))
					{
						value.message_info_message_details.Add(this);
						// Sets the backing field directly because the message_info_id setter would
						// throw once the reference holds a value.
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
		public void populateFromUL(Classes.ULMessageInfoMessageDetail ms)
		{
			// Existing values win: a row that already has a message type keeps it when populated
			// again, and an empty string counts as set and is not replaced.
			if (this.message_type == null)
				this.message_type = ms.MessageType;
			if (this.payload_message_id == null)
				this.payload_message_id = ms.PayloadMessageId;
		}

		public void populateToUL(Classes.ULMessageInfoMessageDetail ms)
		{
			// Requires message_info to be set; the parent fills its part of ms before the detail
			// fields are written.
			this.message_info.populateToUL(ms);
			ms.MessageType = this.message_type;
			ms.PayloadMessageId = this.payload_message_id;

		}
	}
}
