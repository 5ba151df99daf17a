/*
 * Maps dbo.message_log_envelope_ebxml, the ebXML detail row under one message_log_envelope, and
 * converts it to and from a ULenvelopeEbXml. populateFromUL copies the header values and flags and
 * Base64-encodes the raw bytes into text. Then, if the source is an incoming or outgoing envelope,
 * it adds a direction row and one ident row per party id. populateToUL lets the first incoming
 * row, or failing that the first outgoing row, build an object of the right direction, then
 * overlays the common columns. Column setters and the message_log_envelope reference keep change
 * notification and the foreign key in step as in the sibling entities.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_envelope_ebxml")]
	public partial class message_log_envelope_ebxml : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object with an empty property name, shared by every PropertyChanging event of
		/// this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key assigned by the database on insert and copied back through
		/// AutoSync.OnInsert. Ident, incoming and outgoing rows point at it.
		/// </summary>
		private int _message_log_envelope_ebxml_id;
		
		/// <summary>
		/// Foreign key to the owning envelope, maintained by the message_log_envelope setter.
		/// </summary>
		private int _message_log_envelope_id;
		
		private string _cpa_id;
		
		private string _service;
		
		private string _service_type;
		
		private string _action;
		
		private string _ebxml_message_id;
		
		private string _ebxml_conversation_id;
		
		private string _ref_to_ebxml_message_id;
		
		/// <summary>
		/// Holds the Base64 text of the raw message bytes, not the bytes. populateFromUL encodes it
		/// and populateToUL decodes it.
		/// </summary>
		private string _raw;
		
		/// <summary>
		/// This flag and the seven after it are Bit NOT NULL columns. Each is false until
		/// populateFromUL copies its value from the source envelope.
		/// </summary>
		private bool _enable_duplicate_elimination;
		
		private bool _request_acknowledgement;
		
		private bool _request_signed_acknowledgement;
		
		private bool _has_payload;
		
		private bool _has_acknowledgment;
		
		private bool _is_error;
		
		private bool _is_soap_fault;
		
		private bool _is_signed;
		
		/// <summary>
		/// Party ids of this envelope, one row per id, tagged with the list they came from.
		/// </summary>
		private EntitySet<message_log_envelope_ebxml_ident> _message_log_envelope_ebxml_idents;
		
		/// <summary>
		/// An envelope read back as incoming uses only the first row of this set.
		/// </summary>
		private EntitySet<message_log_envelope_ebxml_incoming> _message_log_envelope_ebxml_incomings;
		
		/// <summary>
		/// Read only when the incoming set is empty, and then only its first row.
		/// </summary>
		private EntitySet<message_log_envelope_ebxml_outgoing> _message_log_envelope_ebxml_outgoings;
		
		/// <summary>
		/// Parent envelope reference. It is empty until loaded or assigned, and it decides whether
		/// the key may be set directly.
		/// </summary>
		private EntityRef<message_log_envelope> _message_log_envelope;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_envelope_ebxml_idChanging(int value);
    partial void Onmessage_log_envelope_ebxml_idChanged();
    partial void Onmessage_log_envelope_idChanging(int value);
    partial void Onmessage_log_envelope_idChanged();
    partial void Oncpa_idChanging(string value);
    partial void Oncpa_idChanged();
    partial void OnserviceChanging(string value);
    partial void OnserviceChanged();
    partial void Onservice_typeChanging(string value);
    partial void Onservice_typeChanged();
    partial void OnactionChanging(string value);
    partial void OnactionChanged();
    partial void Onebxml_message_idChanging(string value);
    partial void Onebxml_message_idChanged();
    partial void Onebxml_conversation_idChanging(string value);
    partial void Onebxml_conversation_idChanged();
    partial void Onref_to_ebxml_message_idChanging(string value);
    partial void Onref_to_ebxml_message_idChanged();
    partial void OnrawChanging(string value);
    partial void OnrawChanged();
    partial void Onenable_duplicate_eliminationChanging(bool value);
    partial void Onenable_duplicate_eliminationChanged();
    partial void Onrequest_acknowledgementChanging(bool value);
    partial void Onrequest_acknowledgementChanged();
    partial void Onrequest_signed_acknowledgementChanging(bool value);
    partial void Onrequest_signed_acknowledgementChanged();
    partial void Onhas_payloadChanging(bool value);
    partial void Onhas_payloadChanged();
    partial void Onhas_acknowledgmentChanging(bool value);
    partial void Onhas_acknowledgmentChanged();
    partial void Onis_errorChanging(bool value);
    partial void Onis_errorChanged();
    partial void Onis_soap_faultChanging(bool value);
    partial void Onis_soap_faultChanged();
    partial void Onis_signedChanging(bool value);
    partial void Onis_signedChanged();
    #endregion
		
		/// <summary>
		/// The three child sets are created with attach and detach callbacks. This must happen
		/// before populateFromUL can add ident and direction rows.
		/// </summary>
		public message_log_envelope_ebxml()
		{
			this._message_log_envelope_ebxml_idents = new EntitySet<message_log_envelope_ebxml_ident>(new Action<message_log_envelope_ebxml_ident>(this.attach_message_log_envelope_ebxml_idents), new Action<message_log_envelope_ebxml_ident>(this.detach_message_log_envelope_ebxml_idents));
			this._message_log_envelope_ebxml_incomings = new EntitySet<message_log_envelope_ebxml_incoming>(new Action<message_log_envelope_ebxml_incoming>(this.attach_message_log_envelope_ebxml_incomings), new Action<message_log_envelope_ebxml_incoming>(this.detach_message_log_envelope_ebxml_incomings));
			this._message_log_envelope_ebxml_outgoings = new EntitySet<message_log_envelope_ebxml_outgoing>(new Action<message_log_envelope_ebxml_outgoing>(this.attach_message_log_envelope_ebxml_outgoings), new Action<message_log_envelope_ebxml_outgoing>(this.detach_message_log_envelope_ebxml_outgoings));
			this._message_log_envelope = default(EntityRef<message_log_envelope>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_ebxml_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_envelope_ebxml_id
		{
			get
			{
				return this._message_log_envelope_ebxml_id;
			}
			set
			{
				// Assigning an equal value raises no events and calls no hooks.
				if ((this._message_log_envelope_ebxml_id != value))
				{
					this.Onmessage_log_envelope_ebxml_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_envelope_ebxml_id = value;
					this.SendPropertyChanged("message_log_envelope_ebxml_id");
					this.Onmessage_log_envelope_ebxml_idChanged();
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
					// With a parent already loaded or assigned, the key can only change through
					// message_log_envelope. This setter then throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._message_log_envelope.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_log_envelope_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_envelope_id = value;
					this.SendPropertyChanged("message_log_envelope_id");
					this.Onmessage_log_envelope_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cpa_id", DbType="NVarChar(255)")]
		public string cpa_id
		{
			get
			{
				return this._cpa_id;
			}
			set
			{
				if ((this._cpa_id != value))
				{
					this.Oncpa_idChanging(value);
					this.SendPropertyChanging();
					this._cpa_id = value;
					this.SendPropertyChanged("cpa_id");
					this.Oncpa_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_service", DbType="NVarChar(255)")]
		public string service
		{
			get
			{
				return this._service;
			}
			set
			{
				if ((this._service != value))
				{
					this.OnserviceChanging(value);
					this.SendPropertyChanging();
					this._service = value;
					this.SendPropertyChanged("service");
					this.OnserviceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_service_type", DbType="NVarChar(255)")]
		public string service_type
		{
			get
			{
				return this._service_type;
			}
			set
			{
				if ((this._service_type != value))
				{
					this.Onservice_typeChanging(value);
					this.SendPropertyChanging();
					this._service_type = value;
					this.SendPropertyChanged("service_type");
					this.Onservice_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_action", DbType="NVarChar(255)")]
		public string action
		{
			get
			{
				return this._action;
			}
			set
			{
				if ((this._action != value))
				{
					this.OnactionChanging(value);
					this.SendPropertyChanging();
					this._action = value;
					this.SendPropertyChanged("action");
					this.OnactionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ebxml_message_id", DbType="NVarChar(255)")]
		public string ebxml_message_id
		{
			get
			{
				return this._ebxml_message_id;
			}
			set
			{
				if ((this._ebxml_message_id != value))
				{
					this.Onebxml_message_idChanging(value);
					this.SendPropertyChanging();
					this._ebxml_message_id = value;
					this.SendPropertyChanged("ebxml_message_id");
					this.Onebxml_message_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ebxml_conversation_id", DbType="NVarChar(255)")]
		public string ebxml_conversation_id
		{
			get
			{
				return this._ebxml_conversation_id;
			}
			set
			{
				if ((this._ebxml_conversation_id != value))
				{
					this.Onebxml_conversation_idChanging(value);
					this.SendPropertyChanging();
					this._ebxml_conversation_id = value;
					this.SendPropertyChanged("ebxml_conversation_id");
					this.Onebxml_conversation_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ref_to_ebxml_message_id", DbType="NVarChar(255)")]
		public string ref_to_ebxml_message_id
		{
			get
			{
				return this._ref_to_ebxml_message_id;
			}
			set
			{
				if ((this._ref_to_ebxml_message_id != value))
				{
					this.Onref_to_ebxml_message_idChanging(value);
					this.SendPropertyChanging();
					this._ref_to_ebxml_message_id = value;
					this.SendPropertyChanged("ref_to_ebxml_message_id");
					this.Onref_to_ebxml_message_idChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) holds the full Base64 text. UpdateCheck.Never leaves this large value out
		/// of the concurrency comparison on update and delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_raw", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string raw
		{
			get
			{
				return this._raw;
			}
			set
			{
				if ((this._raw != value))
				{
					this.OnrawChanging(value);
					this.SendPropertyChanging();
					this._raw = value;
					this.SendPropertyChanged("raw");
					this.OnrawChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enable_duplicate_elimination", DbType="Bit NOT NULL")]
		public bool enable_duplicate_elimination
		{
			get
			{
				return this._enable_duplicate_elimination;
			}
			set
			{
				if ((this._enable_duplicate_elimination != value))
				{
					this.Onenable_duplicate_eliminationChanging(value);
					this.SendPropertyChanging();
					this._enable_duplicate_elimination = value;
					this.SendPropertyChanged("enable_duplicate_elimination");
					this.Onenable_duplicate_eliminationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_request_acknowledgement", DbType="Bit NOT NULL")]
		public bool request_acknowledgement
		{
			get
			{
				return this._request_acknowledgement;
			}
			set
			{
				if ((this._request_acknowledgement != value))
				{
					this.Onrequest_acknowledgementChanging(value);
					this.SendPropertyChanging();
					this._request_acknowledgement = value;
					this.SendPropertyChanged("request_acknowledgement");
					this.Onrequest_acknowledgementChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_request_signed_acknowledgement", DbType="Bit NOT NULL")]
		public bool request_signed_acknowledgement
		{
			get
			{
				return this._request_signed_acknowledgement;
			}
			set
			{
				if ((this._request_signed_acknowledgement != value))
				{
					this.Onrequest_signed_acknowledgementChanging(value);
					this.SendPropertyChanging();
					this._request_signed_acknowledgement = value;
					this.SendPropertyChanged("request_signed_acknowledgement");
					this.Onrequest_signed_acknowledgementChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_has_payload", DbType="Bit NOT NULL")]
		public bool has_payload
		{
			get
			{
				return this._has_payload;
			}
			set
			{
				if ((this._has_payload != value))
				{
					this.Onhas_payloadChanging(value);
					this.SendPropertyChanging();
					this._has_payload = value;
					this.SendPropertyChanged("has_payload");
					this.Onhas_payloadChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_has_acknowledgment", DbType="Bit NOT NULL")]
		public bool has_acknowledgment
		{
			get
			{
				return this._has_acknowledgment;
			}
			set
			{
				if ((this._has_acknowledgment != value))
				{
					this.Onhas_acknowledgmentChanging(value);
					this.SendPropertyChanging();
					this._has_acknowledgment = value;
					this.SendPropertyChanged("has_acknowledgment");
					this.Onhas_acknowledgmentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_error", DbType="Bit NOT NULL")]
		public bool is_error
		{
			get
			{
				return this._is_error;
			}
			set
			{
				if ((this._is_error != value))
				{
					this.Onis_errorChanging(value);
					this.SendPropertyChanging();
					this._is_error = value;
					this.SendPropertyChanged("is_error");
					this.Onis_errorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_soap_fault", DbType="Bit NOT NULL")]
		public bool is_soap_fault
		{
			get
			{
				return this._is_soap_fault;
			}
			set
			{
				if ((this._is_soap_fault != value))
				{
					this.Onis_soap_faultChanging(value);
					this.SendPropertyChanging();
					this._is_soap_fault = value;
					this.SendPropertyChanged("is_soap_fault");
					this.Onis_soap_faultChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_signed", DbType="Bit NOT NULL")]
		public bool is_signed
		{
			get
			{
				return this._is_signed;
			}
			set
			{
				if ((this._is_signed != value))
				{
					this.Onis_signedChanging(value);
					this.SendPropertyChanging();
					this._is_signed = value;
					this.SendPropertyChanged("is_signed");
					this.Onis_signedChanged();
				}
			}
		}
		
		/// <summary>
		/// Assign replaces the contents of the existing set, so the attach and detach callbacks
		/// from the constructor keep running on later changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_ebxml_message_log_envelope_ebxml_ident", Storage="_message_log_envelope_ebxml_idents", ThisKey="message_log_envelope_ebxml_id", OtherKey="message_log_envelope_ebxml_id")]
		public EntitySet<message_log_envelope_ebxml_ident> message_log_envelope_ebxml_idents
		{
			get
			{
				return this._message_log_envelope_ebxml_idents;
			}
			set
			{
				this._message_log_envelope_ebxml_idents.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_ebxml_message_log_envelope_ebxml_incoming", Storage="_message_log_envelope_ebxml_incomings", ThisKey="message_log_envelope_ebxml_id", OtherKey="message_log_envelope_ebxml_id")]
		public EntitySet<message_log_envelope_ebxml_incoming> message_log_envelope_ebxml_incomings
		{
			get
			{
				return this._message_log_envelope_ebxml_incomings;
			}
			set
			{
				this._message_log_envelope_ebxml_incomings.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_ebxml_message_log_envelope_ebxml_outgoing", Storage="_message_log_envelope_ebxml_outgoings", ThisKey="message_log_envelope_ebxml_id", OtherKey="message_log_envelope_ebxml_id")]
		public EntitySet<message_log_envelope_ebxml_outgoing> message_log_envelope_ebxml_outgoings
		{
			get
			{
				return this._message_log_envelope_ebxml_outgoings;
			}
			set
			{
				this._message_log_envelope_ebxml_outgoings.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes LINQ to SQL delete this row on submit when its envelope reference is
		/// set to null. The parent's detach callback does exactly that for a removed child.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_message_log_envelope_ebxml", Storage="_message_log_envelope", ThisKey="message_log_envelope_id", OtherKey="message_log_envelope_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_log_envelope message_log_envelope
		{
			get
			{
				return this._message_log_envelope.Entity;
			}
			set
			{
				message_log_envelope previousValue = this._message_log_envelope.Entity;
				// The first assignment passes even when it equals the empty current value, so the
				// reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._message_log_envelope.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before leaving the old parent's set makes any
						// detach callback back into this setter a no-op.
						this._message_log_envelope.Entity = null;
						previousValue.message_log_envelope_ebxmls.Remove(this);
					}
					this._message_log_envelope.Entity = value;
					if ((value != null))
					{
						value.message_log_envelope_ebxmls.Add(this);
						// The key takes the new parent's id, which is 0 while the parent is
						// unsaved. A null parent resets it to 0 below.
						this._message_log_envelope_id = value.message_log_envelope_id;
					}
					else
					{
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
		/// Raises PropertyChanging here, then sets the ident's back reference so its key follows
		/// this row.
		/// </summary>
		private void attach_message_log_envelope_ebxml_idents(message_log_envelope_ebxml_ident entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope_ebxml = this;
		}
		
		/// <summary>
		/// Clears the ident's back reference when it is removed from this set.
		/// </summary>
		private void detach_message_log_envelope_ebxml_idents(message_log_envelope_ebxml_ident entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope_ebxml = null;
		}
		
		/// <summary>
		/// Links an added incoming row back to this ebXML row.
		/// </summary>
		private void attach_message_log_envelope_ebxml_incomings(message_log_envelope_ebxml_incoming entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope_ebxml = this;
		}
		
		private void detach_message_log_envelope_ebxml_incomings(message_log_envelope_ebxml_incoming entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope_ebxml = null;
		}
		
		/// <summary>
		/// Links an added outgoing row back to this ebXML row.
		/// </summary>
		private void attach_message_log_envelope_ebxml_outgoings(message_log_envelope_ebxml_outgoing entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope_ebxml = this;
		}
		
		private void detach_message_log_envelope_ebxml_outgoings(message_log_envelope_ebxml_outgoing entity)
		{
			this.SendPropertyChanging();
			entity.message_log_envelope_ebxml = null;
		}

		/// <summary>
		/// The direction decides the row of roles (incoming or outgoing); the party ids go to the
		/// ident rows with the list they came from as their type.
		/// </summary>
		public void populateFromUL(ULenvelopeEbXml ms)
		{
			cpa_id = ms.CpaId;
			service = ms.Service;
			service_type = ms.ServiceType;
			action = ms.Action;
			ebxml_message_id = ms.EbXmlMessageId;
			ebxml_conversation_id = ms.EbXmlConversationId;
			ref_to_ebxml_message_id = ms.RefToEbXmlMessageId;
			// Null bytes stay null. Otherwise the bytes become Base64 text, for example the three
			// bytes 1, 2, 3 become "AQID".
			raw = ms.Raw == null ? null : Convert.ToBase64String(ms.Raw);
			enable_duplicate_elimination = ms.EnableDuplicateElimination;
			request_acknowledgement = ms.RequestAcknowledgement;
			request_signed_acknowledgement = ms.RequestSignedAcknowledgement;
			has_payload = ms.HasPayload;
			has_acknowledgment = ms.HasAcknowledgment;
			is_error = ms.IsError;
			is_soap_fault = ms.IsSOAPFault;
			is_signed = ms.IsSigned;
			// The cast gives null unless ms is an incoming envelope, in which case the block is
			// skipped.
			var incoming = ms as ULenvelopeDataEbXmlIncoming;
			if (incoming != null)
			{
				var row = new message_log_envelope_ebxml_incoming();
				// The row is added before it copies data, so it is already attached to this ebXML
				// row.
				message_log_envelope_ebxml_incomings.Add(row);
				row.populateFromUL(incoming);
				// The sender ids and receiver ids go into the same ident set, distinguished only
				// by the type passed here.
				AddIdents(incoming.TheirSenderPartyIds, enumEbxmlIdentType.TheirSenderPartyIds);
				AddIdents(incoming.OurReceiverPartyIds, enumEbxmlIdentType.OurReceiverPartyIds);
			}
			// Checked separately from the incoming case. A source that is neither direction gets
			// only the common columns and no ident rows, and populateToUL will later return null
			// for it.
			var outgoing = ms as ULenvelopeDataEbXmlOutgoing;
			if (outgoing != null)
			{
				var row = new message_log_envelope_ebxml_outgoing();
				message_log_envelope_ebxml_outgoings.Add(row);
				row.populateFromUL(outgoing);
				AddIdents(outgoing.OurSenderPartyIds, enumEbxmlIdentType.OurSenderPartyIds);
				AddIdents(outgoing.TheirReceiverPartyIds, enumEbxmlIdentType.TheirReceiverPartyIds);
			}
		}

		/// <summary>
		/// A null list adds nothing, like an empty one. Each ident becomes one row, so duplicate
		/// ids give duplicate rows.
		/// </summary>
		private void AddIdents(IEnumerable<ULident> idents, enumEbxmlIdentType type)
		{
			if (idents == null)
				return;
			// Adding to the set runs the attach callback, which points each new ident row back at
			// this row.
			foreach (ULident ident in idents)
				message_log_envelope_ebxml_idents.Add(new message_log_envelope_ebxml_ident { type_id = ident.TypeId, ident = ident.Ident, ebxml_ident_type = EnumSerializer<enumEbxmlIdentType>.convertEnum(type) });
		}

		/// <summary>
		/// Returns null when there is no direction row. Ident rows are not read back here.
		/// </summary>
		public ULenvelopeEbXml populateToUL()
		{
			ULenvelopeEbXml ms;
			// Incoming wins over outgoing, and only the first row of the chosen set is used.
			// Reading Count may load the set from the database.
			if (message_log_envelope_ebxml_incomings.Count > 0)
				ms = message_log_envelope_ebxml_incomings[0].populateToUL();
			else if (message_log_envelope_ebxml_outgoings.Count > 0)
				ms = message_log_envelope_ebxml_outgoings[0].populateToUL();
			else
				return null;
			// These assignments run after the direction row has built the object, so the common
			// columns override anything it set for the same properties.
			ms.CpaId = cpa_id;
			ms.Service = service;
			ms.ServiceType = service_type;
			ms.Action = action;
			ms.EbXmlMessageId = ebxml_message_id;
			ms.EbXmlConversationId = ebxml_conversation_id;
			ms.RefToEbXmlMessageId = ref_to_ebxml_message_id;
			// Decoding reverses the Base64 step, so "AQID" gives back bytes 1, 2, 3. Text that is
			// not valid Base64 makes Convert.FromBase64String throw FormatException.
			ms.Raw = raw == null ? null : Convert.FromBase64String(raw);
			ms.EnableDuplicateElimination = enable_duplicate_elimination;
			ms.RequestAcknowledgement = request_acknowledgement;
			ms.RequestSignedAcknowledgement = request_signed_acknowledgement;
			ms.HasPayload = has_payload;
			ms.HasAcknowledgment = has_acknowledgment;
			ms.IsError = is_error;
			ms.IsSOAPFault = is_soap_fault;
			ms.IsSigned = is_signed;
			return ms;
		}
	}
}
