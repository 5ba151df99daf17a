/*
 * Maps one row of dbo.message_log_partner_agreement_msg, which records an out-server id and a
 * message type for a parent partner-agreement log row, as a LINQ to SQL entity. Writing a property
 * only acts when the value differs, firing a partial hook, PropertyChanging, the field write,
 * PropertyChanged and a second hook in that order. The parent reference and its foreign key move
 * together: the association setter updates both the parent's collection and the key, while the key
 * setter refuses to diverge from an attached parent.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_partner_agreement_msg")]
	public partial class message_log_partner_agreement_msg : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused by every PropertyChanging event; the empty name says only that the object is
		/// changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_log_partner_agreement_msg_id;
		
		private int _message_log_partner_agreement_id;
		
		private int _outserver_id;
		
		private string _message_type;
		
		private EntityRef<message_log_partner_agreement> _message_log_partner_agreement;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Hooks for other parts of the partial class; unimplemented ones and the calls to them drop
    /// out.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_partner_agreement_msg_idChanging(int value);
    partial void Onmessage_log_partner_agreement_msg_idChanged();
    partial void Onmessage_log_partner_agreement_idChanging(int value);
    partial void Onmessage_log_partner_agreement_idChanged();
    partial void Onoutserver_idChanging(int value);
    partial void Onoutserver_idChanged();
    partial void Onmessage_typeChanging(string value);
    partial void Onmessage_typeChanged();
    #endregion
		
		public message_log_partner_agreement_msg()
		{
			// An unset reference, so the association setter's first use always passes its change
			// test.
			this._message_log_partner_agreement = default(EntityRef<message_log_partner_agreement>);
			OnCreated();
		}
		
		/// <summary>
		/// Primary key the database assigns on insert; AutoSync.OnInsert copies it back here once
		/// the row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_partner_agreement_msg_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_partner_agreement_msg_id
		{
			get
			{
				return this._message_log_partner_agreement_msg_id;
			}
			set
			{
				if ((this._message_log_partner_agreement_msg_id != value))
				{
					this.Onmessage_log_partner_agreement_msg_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_partner_agreement_msg_id = value;
					this.SendPropertyChanged("message_log_partner_agreement_msg_id");
					this.Onmessage_log_partner_agreement_msg_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_partner_agreement_id", DbType="Int NOT NULL")]
		public int message_log_partner_agreement_id
		{
			get
			{
				return this._message_log_partner_agreement_id;
			}
			set
			{
				if ((this._message_log_partner_agreement_id != value))
				{
					// Throws when a parent object is already loaded or assigned, because the
					// number would stop matching it; move the row by assigning
					// message_log_partner_agreement.
					if (this._message_log_partner_agreement.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_log_partner_agreement_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_partner_agreement_id = value;
					this.SendPropertyChanged("message_log_partner_agreement_id");
					this.Onmessage_log_partner_agreement_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Required integer with no default in this class, so a new row is inserted with 0 unless
		/// it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_outserver_id", DbType="Int NOT NULL")]
		public int outserver_id
		{
			get
			{
				return this._outserver_id;
			}
			set
			{
				if ((this._outserver_id != value))
				{
					this.Onoutserver_idChanging(value);
					this.SendPropertyChanging();
					this._outserver_id = value;
					this.SendPropertyChanged("outserver_id");
					this.Onoutserver_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Not nullable in the column or the mapping; set a value of at most 255 characters before
		/// submitting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_type", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// DeleteOnNull turns a null assignment into a pending delete of this row on SubmitChanges;
		/// DeleteRule CASCADE declares that the database removes these rows when their parent goes.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_partner_agreement_message_log_partner_agreement_msg", Storage="_message_log_partner_agreement", ThisKey="message_log_partner_agreement_id", OtherKey="message_log_partner_agreement_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_log_partner_agreement message_log_partner_agreement
		{
			get
			{
				return this._message_log_partner_agreement.Entity;
			}
			set
			{
				message_log_partner_agreement previousValue = this._message_log_partner_agreement.Entity;
				// Skips only when the same parent is assigned again to a reference that is already
				// loaded or assigned.
				if (((previousValue != value) 
							|| (this._message_log_partner_agreement.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old link is cleared before the parent's collection drops this row,
						// so a call back into this setter during Remove sees no change and
						// returns.
						this._message_log_partner_agreement.Entity = null;
						previousValue.message_log_partner_agreement_msgs.Remove(this);
					}
					this._message_log_partner_agreement.Entity = value;
					if ((value != null))
					{
						// Because the reference already points at the new parent, a call back
						// during Add also stops at the check above; afterwards the key mirrors the
						// parent, e.g. 15 for a parent with id 15.
						value.message_log_partner_agreement_msgs.Add(this);
						this._message_log_partner_agreement_id = value.message_log_partner_agreement_id;
					}
					else
					{
						// Removing the parent resets the key to 0.
						this._message_log_partner_agreement_id = default(int);
					}
					this.SendPropertyChanged("message_log_partner_agreement");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires before the field is written, letting a change tracker keep the original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fires after the write and names the property.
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
