/*
 * Maps a row of dbo.message_log_envelope_edistor to an entity that LINQ to SQL can load, track and
 * save, and copies its four text columns to and from a ULEnvelopeEdiStor. Each setter writes only
 * on a real change, wrapped in PropertyChanging and PropertyChanged, so a data context sees just
 * the edited fields. The message_log_envelope_id key and the message_log_envelope reference share
 * state: assigning the reference rewrites the key, and once the reference is loaded or assigned
 * the key can no longer be set directly.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;


namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[Table(Name="dbo.message_log_envelope_edistor")]
	public class message_log_envelope_edistor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every change-start notification, so no allocation happens per edit; the empty
		/// name tells listeners nothing about which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_log_envelope_edistor_id;
		
		private int _message_log_envelope_id;
		
		private string _edistor_id;
		
		private string _address;
		
		private string _description;
		
		private string _filename;
		
		/// <summary>
		/// A default EntityRef reports nothing loaded or assigned, so the key setter accepts writes
		/// until a parent is loaded or assigned.
		/// </summary>
		private EntityRef<message_log_envelope> _message_log_envelope;
		
    
    public message_log_envelope_edistor()
    {
			this._message_log_envelope = default(EntityRef<message_log_envelope>);
		}
		
		/// <summary>
		/// Set by the database; AutoSync.OnInsert copies the new identity back after insert, so a
		/// new object reads 0 until it is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_edistor_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_envelope_edistor_id
		{
			get
			{
				return this._message_log_envelope_edistor_id;
			}
			set
			{
				if ((this._message_log_envelope_edistor_id != value))
				{
					this.SendPropertyChanging();
					this._message_log_envelope_edistor_id = value;
					this.SendPropertyChanged("message_log_envelope_edistor_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_id", DbType="Int NOT NULL")]
		public int message_log_envelope_id
		{
			get
			{
				return this._message_log_envelope_id;
			}
			set
			{
				if ((this._message_log_envelope_id != value))
				{
					// Once a parent is loaded or assigned, the reference wins: move the row by
					// assigning message_log_envelope, or key and reference would disagree.
					if (this._message_log_envelope.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._message_log_envelope_id = value;
					this.SendPropertyChanged("message_log_envelope_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_edistor_id", DbType="NVarChar(255)")]
		public string edistor_id
		{
			get
			{
				return this._edistor_id;
			}
			set
			{
				if ((this._edistor_id != value))
				{
					this.SendPropertyChanging();
					this._edistor_id = value;
					this.SendPropertyChanged("edistor_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address", DbType="NVarChar(255)")]
		public string address
		{
			get
			{
				return this._address;
			}
			set
			{
				if ((this._address != value))
				{
					this.SendPropertyChanging();
					this._address = value;
					this.SendPropertyChanged("address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(255)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_filename", DbType="NVarChar(255)")]
		public string filename
		{
			get
			{
				return this._filename;
			}
			set
			{
				if ((this._filename != value))
				{
					this.SendPropertyChanging();
					this._filename = value;
					this.SendPropertyChanged("filename");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_message_log_envelope_edistor", Storage="_message_log_envelope", ThisKey="message_log_envelope_id", OtherKey="message_log_envelope_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_log_envelope message_log_envelope
		{
			get
			{
				return this._message_log_envelope.Entity;
			}
			set
			{
				message_log_envelope previousValue = this._message_log_envelope.Entity;
				// Also runs for the same parent when nothing was loaded or assigned yet, so a
				// first assignment is never skipped.
				if (((previousValue != value) 
							|| (this._message_log_envelope.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove and set before Add, so a write-back to
						// this property from the parent's collection sees no change and returns
						// without effect.
						this._message_log_envelope.Entity = null;
						previousValue.message_log_envelope_edistors.Remove(this);
					}
					this._message_log_envelope.Entity = value;
					if ((value != null))
					{
						value.message_log_envelope_edistors.Add(this);
						// Writes the field, not the property, which avoids the guard in the key
						// setter; a parent that is not yet saved still has id 0 here.
						this._message_log_envelope_id = value.message_log_envelope_id;
					}
					else
					{
						// With DeleteOnNull, a row left without a parent is deleted on the next
						// submit.
						this._message_log_envelope_id = default(int);
					}
					this.SendPropertyChanged("message_log_envelope");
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
    /// Copies only the four text columns; ids and the parent link stay as they are, and values
    /// equal to the current ones raise no change events.
    /// </summary>
    public void populateFromUL(ULEnvelopeEdiStor ms)
    {
      edistor_id = ms.EdiStorId;
      address = ms.Address;
      description = ms.Description;
      filename = ms.Filename;
    }

    /// <summary>
    /// Returns a new ULEnvelopeEdiStor holding the current column values; ids and parent are not
    /// carried over.
    /// </summary>
    public ULEnvelopeEdiStor populateToUL()
    {
      ULEnvelopeEdiStor returnvalue = new ULEnvelopeEdiStor()
      {
        EdiStorId = edistor_id,
        Address = address,
        Description = description,
        Filename = filename
      };
      return returnvalue;
    }
	}
}
