/*
 * Maps one row of dbo.partner_agreement for LINQ to SQL and converts it to and from the
 * ULPartnerAgreement object family. Scalar properties raise PropertyChanging before and
 * PropertyChanged after each real change, which a DataContext uses to track edits. The partner and
 * org references keep their key columns in step with the assigned entity. Four child EntitySets
 * hold message overrides, double-signing entries and the per-type symcrypt or ebXML settings, and
 * their attach/detach callbacks set each child's back reference. populateFromUL refills these
 * child sets from a UL object, and populateToUL picks the UL subclass from agreement_type and
 * reads the children back.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.partner_agreement")]
	public partial class partner_agreement : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging event this entity raises, since the
		/// event carries no property name here.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _partner_agreement_id;
		
		private int _partner_id;
		
		private int _org_id;
		
		private System.Nullable<int> _outserver_id;
		
		private byte _agreement_type;
		
		private bool _is_default_outgoing;
		
		private System.Nullable<System.DateTime> _created;
		
		private System.Nullable<byte> _created_by;
		
		/// <summary>
		/// Child double-signing rows whose partner_agreement_id equals this entity's key; the other
		/// three sets follow the same pattern.
		/// </summary>
		private EntitySet<partner_agreement_double_signing> _partner_agreement_double_signings;
		
		private EntitySet<partner_agreement_ebxml> _partner_agreement_ebxmls;
		
		private EntitySet<partner_agreement_msg_override> _partner_agreement_msg_overrides;
		
		private EntitySet<partner_agreement_symcrypt> _partner_agreement_symcrypts;
		
		/// <summary>
		/// Holds the referenced partner; its HasLoadedOrAssignedValue decides whether partner_id
		/// may still be written directly.
		/// </summary>
		private EntityRef<partner> _partner;
		
		private EntityRef<org> _org;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These partial hooks do nothing unless another part of this partial class implements them;
    /// each OnXChanging receives the new value before the field changes.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onpartner_agreement_idChanging(int value);
    partial void Onpartner_agreement_idChanged();
    partial void Onpartner_idChanging(int value);
    partial void Onpartner_idChanged();
    partial void Onorg_idChanging(int value);
    partial void Onorg_idChanged();
    partial void Onoutserver_idChanging(System.Nullable<int> value);
    partial void Onoutserver_idChanged();
    partial void Onagreement_typeChanging(byte value);
    partial void Onagreement_typeChanged();
    partial void Onis_default_outgoingChanging(bool value);
    partial void Onis_default_outgoingChanged();
    partial void OncreatedChanging(System.Nullable<System.DateTime> value);
    partial void OncreatedChanged();
    partial void Oncreated_byChanging(System.Nullable<byte> value);
    partial void Oncreated_byChanged();
    #endregion
		
		public partner_agreement()
		{
			// Each child set gets this entity's attach and detach callbacks, so adding a child
			// points its partner_agreement back here and removing one clears it.
			this._partner_agreement_double_signings = new EntitySet<partner_agreement_double_signing>(new Action<partner_agreement_double_signing>(this.attach_partner_agreement_double_signings), new Action<partner_agreement_double_signing>(this.detach_partner_agreement_double_signings));
			this._partner_agreement_ebxmls = new EntitySet<partner_agreement_ebxml>(new Action<partner_agreement_ebxml>(this.attach_partner_agreement_ebxmls), new Action<partner_agreement_ebxml>(this.detach_partner_agreement_ebxmls));
			this._partner_agreement_msg_overrides = new EntitySet<partner_agreement_msg_override>(new Action<partner_agreement_msg_override>(this.attach_partner_agreement_msg_overrides), new Action<partner_agreement_msg_override>(this.detach_partner_agreement_msg_overrides));
			this._partner_agreement_symcrypts = new EntitySet<partner_agreement_symcrypt>(new Action<partner_agreement_symcrypt>(this.attach_partner_agreement_symcrypts), new Action<partner_agreement_symcrypt>(this.detach_partner_agreement_symcrypts));
			// A default EntityRef has no loaded or assigned value, so the key setters below accept
			// direct writes until a reference is loaded or set.
			this._partner = default(EntityRef<partner>);
			this._org = default(EntityRef<org>);
			// Runs last, so any OnCreated implementation sees the child sets already built.
			OnCreated();
		}
		
		/// <summary>
		/// Identity key produced by the database on insert; AutoSync.OnInsert copies the generated
		/// value back into this field after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_agreement_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int partner_agreement_id
		{
			get
			{
				return this._partner_agreement_id;
			}
			set
			{
				// Setting the same value returns early, so no hooks or events fire and the entity
				// is not marked changed.
				if ((this._partner_agreement_id != value))
				{
					this.Onpartner_agreement_idChanging(value);
					// PropertyChanging fires before the field is written so a change tracker can
					// capture the original value first.
					this.SendPropertyChanging();
					this._partner_agreement_id = value;
					this.SendPropertyChanged("partner_agreement_id");
					this.Onpartner_agreement_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_id", DbType="Int NOT NULL")]
		public int partner_id
		{
			get
			{
				return this._partner_id;
			}
			set
			{
				if ((this._partner_id != value))
				{
					// Once the partner reference is loaded or assigned, the key must change
					// through the partner property; for example, after partner is set to one with
					// partner_id 7, writing partner_id = 9 throws instead of leaving key and
					// reference in disagreement.
					if (this._partner.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onpartner_idChanging(value);
					this.SendPropertyChanging();
					this._partner_id = value;
					this.SendPropertyChanged("partner_id");
					this.Onpartner_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_id", DbType="Int NOT NULL")]
		public int org_id
		{
			get
			{
				return this._org_id;
			}
			set
			{
				if ((this._org_id != value))
				{
					// Same guard as partner_id: with org loaded or assigned, only the org property
					// may change this key.
					if (this._org.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onorg_idChanging(value);
					this.SendPropertyChanging();
					this._org_id = value;
					this.SendPropertyChanged("org_id");
					this.Onorg_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_outserver_id", DbType="Int")]
		public System.Nullable<int> outserver_id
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_agreement_type", DbType="TinyInt NOT NULL")]
		public byte agreement_type
		{
			get
			{
				return this._agreement_type;
			}
			set
			{
				if ((this._agreement_type != value))
				{
					this.Onagreement_typeChanging(value);
					this.SendPropertyChanging();
					this._agreement_type = value;
					this.SendPropertyChanged("agreement_type");
					this.Onagreement_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_default_outgoing", DbType="Bit NOT NULL")]
		public bool is_default_outgoing
		{
			get
			{
				return this._is_default_outgoing;
			}
			set
			{
				if ((this._is_default_outgoing != value))
				{
					this.Onis_default_outgoingChanging(value);
					this.SendPropertyChanging();
					this._is_default_outgoing = value;
					this.SendPropertyChanged("is_default_outgoing");
					this.Onis_default_outgoingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_created", DbType="DateTime")]
		public System.Nullable<System.DateTime> created
		{
			get
			{
				return this._created;
			}
			set
			{
				if ((this._created != value))
				{
					this.OncreatedChanging(value);
					this.SendPropertyChanging();
					this._created = value;
					this.SendPropertyChanged("created");
					this.OncreatedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_created_by", DbType="TinyInt")]
		public System.Nullable<byte> created_by
		{
			get
			{
				return this._created_by;
			}
			set
			{
				if ((this._created_by != value))
				{
					this.Oncreated_byChanging(value);
					this.SendPropertyChanging();
					this._created_by = value;
					this.SendPropertyChanged("created_by");
					this.Oncreated_byChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter refills the existing set through Assign rather than replacing the EntitySet
		/// instance, so the attach/detach callbacks stay wired.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_agreement_partner_agreement_double_signing", Storage="_partner_agreement_double_signings", ThisKey="partner_agreement_id", OtherKey="partner_agreement_id")]
		public EntitySet<partner_agreement_double_signing> partner_agreement_double_signings
		{
			get
			{
				return this._partner_agreement_double_signings;
			}
			set
			{
				this._partner_agreement_double_signings.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_agreement_partner_agreement_ebxml", Storage="_partner_agreement_ebxmls", ThisKey="partner_agreement_id", OtherKey="partner_agreement_id")]
		public EntitySet<partner_agreement_ebxml> partner_agreement_ebxmls
		{
			get
			{
				return this._partner_agreement_ebxmls;
			}
			set
			{
				this._partner_agreement_ebxmls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_agreement_partner_agreement_msg_override", Storage="_partner_agreement_msg_overrides", ThisKey="partner_agreement_id", OtherKey="partner_agreement_id")]
		public EntitySet<partner_agreement_msg_override> partner_agreement_msg_overrides
		{
			get
			{
				return this._partner_agreement_msg_overrides;
			}
			set
			{
				this._partner_agreement_msg_overrides.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_agreement_partner_agreement_symcrypt", Storage="_partner_agreement_symcrypts", ThisKey="partner_agreement_id", OtherKey="partner_agreement_id")]
		public EntitySet<partner_agreement_symcrypt> partner_agreement_symcrypts
		{
			get
			{
				return this._partner_agreement_symcrypts;
			}
			set
			{
				this._partner_agreement_symcrypts.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting this reference to null makes the agreement a deletion
		/// when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_partner_agreement", Storage="_partner", ThisKey="partner_id", OtherKey="partner_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public partner partner
		{
			get
			{
				return this._partner.Entity;
			}
			set
			{
				partner previousValue = this._partner.Entity;
				// Enters on a real change, or on the first assignment even of null or the same
				// value, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._partner.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this agreement is removed from the old
						// partner's collection, so any call back into this setter during Remove
						// finds nothing left to change.
						this._partner.Entity = null;
						previousValue.partner_agreements.Remove(this);
					}
					this._partner.Entity = value;
					if ((value != null))
					{
						// After joining the new partner's collection, the key field is written
						// directly, bypassing the partner_id guard; a partner with partner_id 7
						// gives _partner_id = 7, and null gives 0.
						value.partner_agreements.Add(this);
						this._partner_id = value.partner_id;
					}
					else
					{
						this._partner_id = default(int);
					}
					this.SendPropertyChanged("partner");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="org_partner_agreement", Storage="_org", ThisKey="org_id", OtherKey="org_id", IsForeignKey=true)]
		public org org
		{
			get
			{
				return this._org.Entity;
			}
			set
			{
				org previousValue = this._org.Entity;
				// Same synchronisation as partner but without DeleteOnNull, so clearing org only
				// resets org_id to 0.
				if (((previousValue != value) 
							|| (this._org.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._org.Entity = null;
						previousValue.partner_agreements.Remove(this);
					}
					this._org.Entity = value;
					if ((value != null))
					{
						value.partner_agreements.Add(this);
						this._org_id = value.org_id;
					}
					else
					{
						this._org_id = default(int);
					}
					this.SendPropertyChanged("org");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised with the shared empty-name args before every tracked change, including child
		/// attach and detach.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args on each call because each carries the changed property's name; does
		/// nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_partner_agreement_double_signings(partner_agreement_double_signing entity)
		{
			// Signals a change on this entity, then assigns the child's reference, whose setter
			// copies this partner_agreement_id into the child's key.
			this.SendPropertyChanging();
			entity.partner_agreement = this;
		}
		
		private void detach_partner_agreement_double_signings(partner_agreement_double_signing entity)
		{
			// Nulling the child's reference sets its key to 0 and, through DeleteOnNull on that
			// association, turns a tracked child into a deletion on submit.
			this.SendPropertyChanging();
			entity.partner_agreement = null;
		}
		
		/// <summary>
		/// Same pattern as the double-signing callbacks, applied to the ebXML, override and
		/// symcrypt rows below.
		/// </summary>
		private void attach_partner_agreement_ebxmls(partner_agreement_ebxml entity)
		{
			this.SendPropertyChanging();
			entity.partner_agreement = this;
		}
		
		private void detach_partner_agreement_ebxmls(partner_agreement_ebxml entity)
		{
			this.SendPropertyChanging();
			entity.partner_agreement = null;
		}
		
		private void attach_partner_agreement_msg_overrides(partner_agreement_msg_override entity)
		{
			this.SendPropertyChanging();
			entity.partner_agreement = this;
		}
		
		private void detach_partner_agreement_msg_overrides(partner_agreement_msg_override entity)
		{
			this.SendPropertyChanging();
			entity.partner_agreement = null;
		}
		
		private void attach_partner_agreement_symcrypts(partner_agreement_symcrypt entity)
		{
			this.SendPropertyChanging();
			entity.partner_agreement = this;
		}
		
		private void detach_partner_agreement_symcrypts(partner_agreement_symcrypt entity)
		{
			this.SendPropertyChanging();
			entity.partner_agreement = null;
		}

		/// <summary>
		/// The kind of agreement is kept in agreement_type; its settings go to the row of that kind
		/// (partner_agreement_symcrypt or partner_agreement_ebxml). The org and partner names are
		/// read from the associations.
		/// </summary>
		public void populateFromUL(ULPartnerAgreement ms)
		{
			// These go through the guarded setters, so writing a different org_id throws if an org
			// reference is already loaded or assigned.
			partner_agreement_id = ms.PartnerAgreementId;
			org_id = ms.OrgId;
			outserver_id = ms.OutserverId;
			is_default_outgoing = ms.IsDefaultOutgoing;
			created = ms.Created;
			// created_by and agreement_type are stored as bytes converted by EnumSerializer; a
			// null CreatedBy stays null rather than becoming 0.
			created_by = ms.CreatedBy.HasValue ? EnumSerializer<enumPartnerCreationType>.convertEnum(ms.CreatedBy.Value) : (byte?)null;
			agreement_type = EnumSerializer<enumAgreementType>.convertEnum(ms.AgreementType);
			// Clearing runs the detach callback for each existing override before the new ones are
			// added; a null OutserverMessageTypeOverride leaves the set empty.
			partner_agreement_msg_overrides.Clear();
			if (ms.OutserverMessageTypeOverride != null)
				foreach (var o in ms.OutserverMessageTypeOverride)
					partner_agreement_msg_overrides.Add(new partner_agreement_msg_override { outserver_id = o.OutserverId, message_type = o.MessageType });
			// Same replace pattern for double-signing entries; a null DoubleSigningMessages list
			// leaves none.
			partner_agreement_double_signings.Clear();
			if (ms.DoubleSigningMessages != null)
				foreach (var d in ms.DoubleSigningMessages)
					partner_agreement_double_signings.Add(new partner_agreement_double_signing { message_type = d.MessageType });
			partner_agreement_symcrypts.Clear();
			partner_agreement_ebxmls.Clear();
			// Both type checks run; an object that is neither symcrypt nor ebXML leaves both sets
			// empty after the Clear calls above.
			var symCrypt = ms as ULPartnerAgreementSymCrypt;
			if (symCrypt != null)
			{
				var row = new partner_agreement_symcrypt();
				// The row is added before it is filled, so the attach callback links it to this
				// agreement and copies partner_agreement_id into it first.
				partner_agreement_symcrypts.Add(row);
				row.populateFromUL(symCrypt.SymCryptSetting);
			}
			var ebxml = ms as ULPartnerAgreementEbxml;
			if (ebxml != null)
			{
				var row = new partner_agreement_ebxml();
				partner_agreement_ebxmls.Add(row);
				row.populateFromUL(ebxml);
			}
		}

		public ULPartnerAgreement populateToUL()
		{
			ULPartnerAgreement ms;
			// agreement_type alone picks the UL subclass; a value matching neither case yields
			// ULPartnerAgreementPlain with no type-specific settings.
			switch (EnumSerializer<enumAgreementType>.convertEnum(agreement_type))
			{
				case enumAgreementType.SymCrypt:
					var symCrypt = new ULPartnerAgreementSymCrypt();
					// Each row overwrites SymCryptSetting, so with several rows the last one wins,
					// and with none the setting keeps whatever the new object starts with.
					foreach (var row in partner_agreement_symcrypts)
						symCrypt.SymCryptSetting = row.populateToUL();
					ms = symCrypt;
					break;
				case enumAgreementType.Ebxml:
					var ebxml = new ULPartnerAgreementEbxml();
					// Every row writes into the same ebxml object, so the last row's values stand.
					foreach (var row in partner_agreement_ebxmls)
						row.populateToUL(ebxml);
					ms = ebxml;
					break;
				default:
					ms = new ULPartnerAgreementPlain();
					break;
			}
			ms.PartnerAgreementId = partner_agreement_id;
			ms.OrgId = org_id;
			ms.PartnerId = partner_id;
			// Names are copied only when the reference is present; reading it can load the related
			// row if the entity is tracked with deferred loading.
			if (this.org != null)
				ms.OrgName = this.org.org_name;
			if (this.partner != null)
				ms.PartnerName = this.partner.name;
			ms.OutserverId = outserver_id;
			ms.IsDefaultOutgoing = is_default_outgoing;
			ms.Created = created;
			ms.CreatedBy = created_by.HasValue ? EnumSerializer<enumPartnerCreationType>.convertEnum(created_by.Value) : (enumPartnerCreationType?)null;
			// Both lists are always new collections, empty when no child rows exist, so callers
			// get an empty list rather than null here.
			ms.OutserverMessageTypeOverride = new System.Collections.ObjectModel.ObservableCollection<ULOutserverMessageTypeOverride>(
				partner_agreement_msg_overrides.Select(o => new ULOutserverMessageTypeOverride { OutserverId = o.outserver_id, MessageType = o.message_type }));
			ms.DoubleSigningMessages = new System.Collections.ObjectModel.ObservableCollection<ULDoubleSigningMessages>(
				partner_agreement_double_signings.Select(d => new ULDoubleSigningMessages { MessageType = d.message_type }));
			return ms;
		}
	}
}
