/*
 * Maps dbo.message_log_envelope, a row that records which kind of envelope a message_info_envelope
 * carried. It owns the detail rows in three child sets: MIME, ebXML and EdiStor. The
 * populateFromUL overloads write into the row: each sets envelope_type, creates one child row,
 * adds it to the matching set, and lets the child copy the data. The set's attach callback points
 * the child back to this row. populateToUL reads back, choosing the set by envelope_type and
 * stamping the result with this row's id. Column setters and the message_info_envelope reference
 * follow the same change-notification and key-sync steps as the other entities here.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_envelope")]
	public partial class message_log_envelope : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging event reuses this args object with an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This identity key is set by the database on insert and copied back through
		/// AutoSync.OnInsert. populateToUL passes it on as EnvelopeId.
		/// </summary>
		private int _message_log_envelope_id;
		
		private int _message_info_envelope_id;
		
		/// <summary>
		/// Stored as a TinyInt and converted to and from enumEnvelopeType through EnumSerializer.
		/// populateToUL switches on it to pick the child set to read.
		/// </summary>
		private byte _envelope_type;
		
		/// <summary>
		/// Each child set gets attach and detach callbacks in the constructor. Adding a child
		/// therefore sets the child's message_log_envelope reference, and removing one clears it.
		/// </summary>
		private EntitySet<message_log_envelope_ebxml> _message_log_envelope_ebxmls;
		
		private EntitySet<message_log_envelope_mime> _message_log_envelope_mimes;
		
		private EntitySet<message_log_envelope_edistor> _message_log_envelope_edistors;
		
		/// <summary>
		/// Parent reference that owns message_info_envelope_id. It is empty until loaded or
		/// assigned.
		/// </summary>
		private EntityRef<message_info_envelope> _message_info_envelope;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_envelope_idChanging(int value);
    partial void Onmessage_log_envelope_idChanged();
    partial void Onmessage_info_envelope_idChanging(int value);
    partial void Onmessage_info_envelope_idChanged();
    partial void Onenvelope_typeChanging(byte value);
    partial void Onenvelope_typeChanged();
    #endregion
		
		/// <summary>
		/// The sets must exist before OnCreated or any populateFromUL call, because those add
		/// children to them.
		/// </summary>
		public message_log_envelope()
		{
			this._message_log_envelope_ebxmls = new EntitySet<message_log_envelope_ebxml>(new Action<message_log_envelope_ebxml>(this.attach_message_log_envelope_ebxmls), new Action<message_log_envelope_ebxml>(this.detach_message_log_envelope_ebxmls));
			this._message_log_envelope_mimes = new EntitySet<message_log_envelope_mime>(new Action<message_log_envelope_mime>(this.attach_message_log_envelope_mimes), new Action<message_log_envelope_mime>(this.detach_message_log_envelope_mimes));
			this._message_log_envelope_edistors = new EntitySet<message_log_envelope_edistor>(new Action<message_log_envelope_edistor>(this.attach_message_log_envelope_edistors), new Action<message_log_envelope_edistor>(this.detach_message_log_envelope_edistors));
			this._message_info_envelope = default(EntityRef<message_info_envelope>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onmessage_log_envelope_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_envelope_id = value;
					this.SendPropertyChanged("message_log_envelope_id");
					this.Onmessage_log_envelope_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_envelope_id", DbType="Int NOT NULL")]
		public int message_info_envelope_id
		{
			get
			{
				return this._message_info_envelope_id;
			}
			set
			{
				if ((this._message_info_envelope_id != value))
				{
					// Once the parent reference is loaded or assigned, the key may only change by
					// assigning message_info_envelope. A direct change would throw
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._message_info_envelope.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_info_envelope_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_envelope_id = value;
					this.SendPropertyChanged("message_info_envelope_id");
					this.Onmessage_info_envelope_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_envelope_type", DbType="TinyInt NOT NULL")]
		public byte envelope_type
		{
			get
			{
				return this._envelope_type;
			}
			set
			{
				if ((this._envelope_type != value))
				{
					this.Onenvelope_typeChanging(value);
					this.SendPropertyChanging();
					this._envelope_type = value;
					this.SendPropertyChanged("envelope_type");
					this.Onenvelope_typeChanged();
				}
			}
		}
		
		/// <summary>
		/// The set holds ebXML rows whose message_log_envelope_id equals this row's id. Assign
		/// replaces the contents of the existing set rather than the set object, so the callbacks
		/// wired in the constructor stay in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_message_log_envelope_ebxml", Storage="_message_log_envelope_ebxmls", ThisKey="message_log_envelope_id", OtherKey="message_log_envelope_id")]
		public EntitySet<message_log_envelope_ebxml> message_log_envelope_ebxmls
		{
			get
			{
				return this._message_log_envelope_ebxmls;
			}
			set
			{
				this._message_log_envelope_ebxmls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_message_log_envelope_mime", Storage="_message_log_envelope_mimes", ThisKey="message_log_envelope_id", OtherKey="message_log_envelope_id")]
		public EntitySet<message_log_envelope_mime> message_log_envelope_mimes
		{
			get
			{
				return this._message_log_envelope_mimes;
			}
			set
			{
				this._message_log_envelope_mimes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_message_log_envelope_edistor", Storage="_message_log_envelope_edistors", ThisKey="message_log_envelope_id", OtherKey="message_log_envelope_id")]
		public EntitySet<message_log_envelope_edistor> message_log_envelope_edistors
		{
			get
			{
				return this._message_log_envelope_edistors;
			}
			set
			{
				this._message_log_envelope_edistors.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting this reference to null deletes the row on submit, since
		/// message_info_envelope_id is NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_envelope_message_log_envelope", Storage="_message_info_envelope", ThisKey="message_info_envelope_id", OtherKey="message_info_envelope_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info_envelope message_info_envelope
		{
			get
			{
				return this._message_info_envelope.Entity;
			}
			set
			{
				message_info_envelope previousValue = this._message_info_envelope.Entity;
				// The setter runs on a real change, or on the first assignment even if it repeats
				// the current empty value.
				if (((previousValue != value) 
							|| (this._message_info_envelope.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old parent's set, so
						// any callback into this setter sees no change.
						this._message_info_envelope.Entity = null;
						previousValue.message_log_envelopes.Remove(this);
					}
					this._message_info_envelope.Entity = value;
					if ((value != null))
					{
						value.message_log_envelopes.Add(this);
						// The key is copied from the new parent so column and reference agree. A
						// null parent resets it to 0.
						this._message_info_envelope_id = value.message_info_envelope_id;
					}
					else
					{
						this._message_info_envelope_id = default(int);
					}
					this.SendPropertyChanged("message_info_envelope");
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
		/// Raises PropertyChanging on this parent, then assigns the child's reference. The child's
		/// setter copies this row's message_log_envelope_id into the child's key.
		/// </summary>
		private void attach_message_log_envelope_ebxmls(message_log_envelope_ebxml entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope = this;
		}
		
		/// <summary>
		/// Clearing the reference resets the child's key. For an ebXML child, whose reference has
		/// DeleteOnNull, the removed child is deleted on submit.
		/// </summary>
		private void detach_message_log_envelope_ebxmls(message_log_envelope_ebxml entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope = null;
		}
		
		private void attach_message_log_envelope_mimes(message_log_envelope_mime entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope = this;
		}
		
		private void detach_message_log_envelope_mimes(message_log_envelope_mime entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope = null;
		}
		
		private void attach_message_log_envelope_edistors(message_log_envelope_edistor entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope = this;
		}
		
		private void detach_message_log_envelope_edistors(message_log_envelope_edistor entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope = null;
		}

		/// <summary>
		/// The child is added to its set before it copies the data, so it is already attached to
		/// this envelope. Calling this twice adds a second MIME row, but populateToUL only ever
		/// reads the first.
		/// </summary>
		public void populateFromUL(ULEnvelopeMime ms)
		{
			envelope_type = EnumSerializer<enumEnvelopeType>.convertEnum(enumEnvelopeType.MIME);
			var mime = new message_log_envelope_mime();
			message_log_envelope_mimes.Add(mime);
			mime.populateFromUL(ms);
		}

		/// <summary>
		/// Marks the envelope as ebXML and adds one ebXML child. The child then fills itself,
		/// including its direction row and party idents.
		/// </summary>
		public void populateFromUL(ULenvelopeEbXml ms)
		{
			envelope_type = EnumSerializer<enumEnvelopeType>.convertEnum(enumEnvelopeType.ebXML);
			var ebxml = new message_log_envelope_ebxml();
			message_log_envelope_ebxmls.Add(ebxml);
			ebxml.populateFromUL(ms);
		}

		/// <summary>
		/// Same steps as the MIME overload, but for the EdiStor set and type.
		/// </summary>
		public void populateFromUL(ULEnvelopeEdiStor ms)
		{
			envelope_type = EnumSerializer<enumEnvelopeType>.convertEnum(enumEnvelopeType.EdiStor);
			var edistor = new message_log_envelope_edistor();
			message_log_envelope_edistors.Add(edistor);
			edistor.populateFromUL(ms);
		}

		/// <summary>
		/// The envelope of envelope_type, or null when its row is missing.
		/// </summary>
		public ULEnvelope populateToUL()
		{
			ULEnvelope envelope = null;
			// An envelope_type that matches no case leaves envelope null, and the method returns
			// null.
			switch (EnumSerializer<enumEnvelopeType>.convertEnum(envelope_type))
			{
				case enumEnvelopeType.MIME:
					// Select is lazy, so FirstOrDefault converts only the first child. An empty
					// set yields null. Enumerating the set may load it from the database first.
					envelope = message_log_envelope_mimes.Select(a => a.populateToUL()).FirstOrDefault();
					break;
				case enumEnvelopeType.ebXML:
					envelope = message_log_envelope_ebxmls.Select(a => a.populateToUL()).FirstOrDefault();
					break;
				case enumEnvelopeType.EdiStor:
					envelope = message_log_envelope_edistors.Select(a => a.populateToUL()).FirstOrDefault();
					break;
			}
			// An envelope that was never submitted still has id 0, so its EnvelopeId is 0.
			if (envelope != null)
				envelope.EnvelopeId = message_log_envelope_id;
			return envelope;
		}
	}
}
