/*
 * Maps one row of dbo.message_info_link to a LINQ to SQL entity that points to its parent
 * message_info row, and copies its fields to and from a Classes.ULMessageInfoLink. Each column
 * setter raises PropertyChanging before and PropertyChanged after a real change, which lets a
 * DataContext track the edit. The message_info_id column and the message_info reference are two
 * views of one foreign key, and the reference setter keeps both in step with the parent's
 * message_info_links collection.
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
	using Tools= Galbemex.Unique.Common.Libraries.Tools;




	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_link")]
	public class message_info_link : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_info_link, Classes.ULMessageInfoLink>
	{
		
		/// <summary>
		/// Shared by every instance; the changing event carries no property name, so listeners
		/// learn only that some value on this entity is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _message_info_link_id;
		private int _message_info_id;
		private byte _link_type;
		private System.Nullable<int> _message_id;
		private System.Nullable<int> _message_part_number;
		private EntityRef<message_info> _message_info;
		public message_info_link()
		{
			this._message_info = default(EntityRef<message_info>);
		}
		/// <summary>
		/// The database assigns this key, and AutoSync.OnInsert reads the generated value back into
		/// the field after an insert, so a new unsaved entity holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_link_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_link_id
		{
			get
			{
				return this._message_info_link_id;
			}
			set
			{
				if ((this._message_info_link_id != value))
				{
					this.SendPropertyChanging();
					this._message_info_link_id = value;
					this.SendPropertyChanged("message_info_link_id");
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
					// Once the parent reference is loaded or assigned, the key may only change
					// through message_info, so writing a different id here throws rather than
					// letting key and reference disagree.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_link_type", DbType="TinyInt NOT NULL")]
		public byte link_type
		{
			get
			{
				return this._link_type;
			}
			set
			{
				if ((this._link_type != value))
				{
					this.SendPropertyChanging();
					this._link_type = value;
					this.SendPropertyChanged("link_type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_id", DbType="Int")]
		public System.Nullable<int> message_id
		{
			get
			{
				return this._message_id;
			}
			set
			{
				if ((this._message_id != value))
				{
					this.SendPropertyChanging();
					this._message_id = value;
					this.SendPropertyChanged("message_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_part_number", DbType="Int")]
		public System.Nullable<int> message_part_number
		{
			get
			{
				return this._message_part_number;
			}
			set
			{
				if ((this._message_part_number != value))
				{
					this.SendPropertyChanging();
					this._message_part_number = value;
					this.SendPropertyChanged("message_part_number");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting this reference to null marks the link row for deletion on the
		/// next SubmitChanges instead of leaving it without a parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_link", Storage="_message_info", ThisKey="message_info_id", OtherKey="message_info_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info message_info
		{
			get
			{
				return this._message_info.Entity;
			}
			set
			{
				message_info previousValue = this._message_info.Entity;
				// The second test lets the first assignment through even when the value equals the
				// unloaded default, so an explicit null is still recorded as assigned.
				if (((previousValue != value) 
							|| (this._message_info.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Detach from the old parent on both sides: clear the reference, then remove
					// this link from that parent's collection.
					if ((previousValue != null))
					{
						this._message_info.Entity = null;
						previousValue.message_info_links.Remove(this);
					}
					this._message_info.Entity = value;
					if ((value != null))
					{
						value.message_info_links.Add(this);
						// The parent's key goes straight into the backing field, bypassing the
						// message_info_id setter, which would throw now that a reference is
						// assigned.
						this._message_info_id = value.message_info_id;
					}
					else
					{
						// Without a parent the key falls back to 0.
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


		public void populateFromUL(Classes.ULMessageInfoLink ms)
		{
			// The enum value from ms becomes the byte kept in the TinyInt column; neither
			// message_info nor its key is set here, so the caller must attach the parent
			// separately.
			this.link_type = Tools.CommonTools_v1.EnumSerializer<Classes.enumMessageInfoLinkType>.convertEnum(ms.LinkType);
			this.message_id = ms.MessageId;
			this.message_part_number = ms.MessagePartNumber;
		}

		public void populateToUL(Classes.ULMessageInfoLink ms)
		{

			// The parent writes its own fields into ms first, so message_info must be set before
			// this call; the link's fields are written afterwards.
			this.message_info.populateToUL(ms);
			ms.LinkType = Tools.CommonTools_v1.EnumSerializer<Classes.enumMessageInfoLinkType>.convertEnum(this.link_type);
			ms.MessageId = this.message_id;
			ms.MessagePartNumber = this.message_part_number;
		}
	}
}
