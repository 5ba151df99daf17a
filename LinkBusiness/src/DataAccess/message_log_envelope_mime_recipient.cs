/*
 * Maps one row of dbo.message_log_envelope_mime_recipient for LINQ to SQL: a receipient string
 * tied to one parent message_log_envelope_mime by its key. Each column setter does nothing when
 * the value is equal. Otherwise it calls its partial Changing hook, raises PropertyChanging,
 * stores the value, raises PropertyChanged and then calls its Changed hook, and these events are
 * how change tracking learns the row has changed. The parent link is held both as an integer key
 * and as an EntityRef, and the reference setter keeps the key, the parent's recipient collection
 * and the reference in step.
 */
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
	using Galbemex.Samhandling.Link.LinkBusiness.Classes;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_envelope_mime_recipient")]
	public partial class message_log_envelope_mime_recipient : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is sent for every property, so PropertyChanging listeners get an
		/// empty property name and cannot tell which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_log_envelope_mime_recipient_id;
		
		private int _message_log_envelope_mime_id;
		
		private string _receipient;
		
		/// <summary>
		/// Has no loaded or assigned value until the parent is read or set, and the key setter
		/// below checks that state before allowing a direct key change.
		/// </summary>
		private EntityRef<message_log_envelope_mime> _message_log_envelope_mime;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_envelope_mime_recipient_idChanging(int value);
    partial void Onmessage_log_envelope_mime_recipient_idChanged();
    partial void Onmessage_log_envelope_mime_idChanging(int value);
    partial void Onmessage_log_envelope_mime_idChanged();
    partial void OnreceipientChanging(string value);
    partial void OnreceipientChanged();
    #endregion
		
		public message_log_envelope_mime_recipient()
		{
			this._message_log_envelope_mime = default(EntityRef<message_log_envelope_mime>);
			OnCreated();
		}
		
		/// <summary>
		/// The database fills this identity column, and AutoSync.OnInsert reads the new value back
		/// into the field after an insert, so a new row holds 0 until then unless it is set by
		/// hand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_mime_recipient_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_envelope_mime_recipient_id
		{
			get
			{
				return this._message_log_envelope_mime_recipient_id;
			}
			set
			{
				if ((this._message_log_envelope_mime_recipient_id != value))
				{
					this.Onmessage_log_envelope_mime_recipient_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_envelope_mime_recipient_id = value;
					this.SendPropertyChanged("message_log_envelope_mime_recipient_id");
					this.Onmessage_log_envelope_mime_recipient_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_mime_id", DbType="Int NOT NULL")]
		public int message_log_envelope_mime_id
		{
			get
			{
				return this._message_log_envelope_mime_id;
			}
			set
			{
				if ((this._message_log_envelope_mime_id != value))
				{
					// Once the parent reference has been loaded or assigned, the key can only
					// change through the message_log_envelope_mime property; a direct change
					// throws, so the key and the reference cannot disagree.
					if (this._message_log_envelope_mime.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_log_envelope_mime_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_envelope_mime_id = value;
					this.SendPropertyChanged("message_log_envelope_mime_id");
					this.Onmessage_log_envelope_mime_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped as NOT NULL with at most 255 characters; the setter checks neither null nor
		/// length, so the database enforces both on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipient", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string receipient
		{
			get
			{
				return this._receipient;
			}
			set
			{
				if ((this._receipient != value))
				{
					this.OnreceipientChanging(value);
					this.SendPropertyChanging();
					this._receipient = value;
					this.SendPropertyChanged("receipient");
					this.OnreceipientChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_mime_message_log_envelope_mime_recipient", Storage="_message_log_envelope_mime", ThisKey="message_log_envelope_mime_id", OtherKey="message_log_envelope_mime_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_log_envelope_mime message_log_envelope_mime
		{
			get
			{
				return this._message_log_envelope_mime.Entity;
			}
			set
			{
				message_log_envelope_mime previousValue = this._message_log_envelope_mime.Entity;
				// The second test lets the very first assignment run even when null is assigned to
				// an empty reference, so the key is still written as 0 in that case.
				if (((previousValue != value) 
							|| (this._message_log_envelope_mime.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so any handler the old parent's
						// collection runs on removal already sees this row as unlinked.
						this._message_log_envelope_mime.Entity = null;
						previousValue.message_log_envelope_mime_recipients.Remove(this);
					}
					this._message_log_envelope_mime.Entity = value;
					if ((value != null))
					{
						// The new parent is stored before Add, so a handler on its collection that
						// assigns this property back finds the same value and stops at the guard
						// above.
						value.message_log_envelope_mime_recipients.Add(this);
						// The key is written straight to the field, bypassing the key setter with
						// its check and its change events.
						this._message_log_envelope_mime_id = value.message_log_envelope_mime_id;
					}
					else
					{
						// With a null parent the key becomes 0, and because DeleteOnNull is true,
						// LINQ to SQL deletes this row on the next submit instead of saving it
						// without a parent.
						this._message_log_envelope_mime_id = default(int);
					}
					this.SendPropertyChanged("message_log_envelope_mime");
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
		
		/// <summary>
		/// Unlike PropertyChanging, each call builds new event args that carry the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
