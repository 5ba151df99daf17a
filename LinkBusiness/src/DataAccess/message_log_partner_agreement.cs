/*
 * Maps one row of dbo.message_log_partner_agreement for LINQ to SQL and converts it to and from a
 * ULPartnerAgreementSatellite. Each row belongs to one message_info_partner and owns four child
 * sets: double-signing message types, cpa_id values, outserver message type overrides and symcrypt
 * settings. populateFromUL fills the columns and appends child rows from a satellite. populateToUL
 * reads them back and picks the satellite subtype from agreement_type. Adding to a child set runs
 * the matching attach handler, which points the child back at this row.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_partner_agreement")]
	public partial class message_log_partner_agreement : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every property, so PropertyChanging listeners always receive
		/// an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_log_partner_agreement_id;
		
		private int _message_info_partner_id;
		
		private int _partner_agreement_id;
		
		/// <summary>
		/// Holds an enumAgreementType that EnumSerializer converts to a byte in populateFromUL;
		/// populateToUL converts it back to choose which satellite subtype to build.
		/// </summary>
		private byte _agreement_type;
		
		private EntitySet<message_log_partner_agreement_double_signing> _message_log_partner_agreement_double_signings;
		
		private EntitySet<message_log_partner_agreement_ebxml> _message_log_partner_agreement_ebxmls;
		
		private EntitySet<message_log_partner_agreement_msg> _message_log_partner_agreement_msgs;
		
		private EntitySet<message_log_partner_agreement_symcrypt> _message_log_partner_agreement_symcrypts;
		
		private EntityRef<message_info_partner> _message_info_partner;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_partner_agreement_idChanging(int value);
    partial void Onmessage_log_partner_agreement_idChanged();
    partial void Onmessage_info_partner_idChanging(int value);
    partial void Onmessage_info_partner_idChanged();
    partial void Onpartner_agreement_idChanging(int value);
    partial void Onpartner_agreement_idChanged();
    partial void Onagreement_typeChanging(byte value);
    partial void Onagreement_typeChanged();
    #endregion
		
		public message_log_partner_agreement()
		{
			// Each child set is given attach and detach callbacks, so adding a child sets that
			// child's back-reference to this row and removing one clears it.
			this._message_log_partner_agreement_double_signings = new EntitySet<message_log_partner_agreement_double_signing>(new Action<message_log_partner_agreement_double_signing>(this.attach_message_log_partner_agreement_double_signings), new Action<message_log_partner_agreement_double_signing>(this.detach_message_log_partner_agreement_double_signings));
			this._message_log_partner_agreement_ebxmls = new EntitySet<message_log_partner_agreement_ebxml>(new Action<message_log_partner_agreement_ebxml>(this.attach_message_log_partner_agreement_ebxmls), new Action<message_log_partner_agreement_ebxml>(this.detach_message_log_partner_agreement_ebxmls));
			this._message_log_partner_agreement_msgs = new EntitySet<message_log_partner_agreement_msg>(new Action<message_log_partner_agreement_msg>(this.attach_message_log_partner_agreement_msgs), new Action<message_log_partner_agreement_msg>(this.detach_message_log_partner_agreement_msgs));
			this._message_log_partner_agreement_symcrypts = new EntitySet<message_log_partner_agreement_symcrypt>(new Action<message_log_partner_agreement_symcrypt>(this.attach_message_log_partner_agreement_symcrypts), new Action<message_log_partner_agreement_symcrypt>(this.detach_message_log_partner_agreement_symcrypts));
			this._message_info_partner = default(EntityRef<message_info_partner>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity column filled by the database and read back after insert by AutoSync.OnInsert,
		/// so it is 0 on a row that has not been inserted yet.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_partner_agreement_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onmessage_log_partner_agreement_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_partner_agreement_id = value;
					this.SendPropertyChanged("message_log_partner_agreement_id");
					this.Onmessage_log_partner_agreement_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_partner_id", DbType="Int NOT NULL")]
		public int message_info_partner_id
		{
			get
			{
				return this._message_info_partner_id;
			}
			set
			{
				if ((this._message_info_partner_id != value))
				{
					// Once the parent reference is loaded or assigned, the key may only change
					// through message_info_partner; a direct change throws so the key and the
					// reference stay consistent.
					if (this._message_info_partner.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_info_partner_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_partner_id = value;
					this.SendPropertyChanged("message_info_partner_id");
					this.Onmessage_info_partner_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain integer column with no association here, so it can be set freely at any time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_agreement_id", DbType="Int NOT NULL")]
		public int partner_agreement_id
		{
			get
			{
				return this._partner_agreement_id;
			}
			set
			{
				if ((this._partner_agreement_id != value))
				{
					this.Onpartner_agreement_idChanging(value);
					this.SendPropertyChanging();
					this._partner_agreement_id = value;
					this.SendPropertyChanged("partner_agreement_id");
					this.Onpartner_agreement_idChanged();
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
		
		/// <summary>
		/// This row is the parent side of the link, with children matched by their
		/// message_log_partner_agreement_id column; the other three child sets follow the same
		/// pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_partner_agreement_message_log_partner_agreement_double_signing", Storage="_message_log_partner_agreement_double_signings", ThisKey="message_log_partner_agreement_id", OtherKey="message_log_partner_agreement_id")]
		public EntitySet<message_log_partner_agreement_double_signing> message_log_partner_agreement_double_signings
		{
			get
			{
				return this._message_log_partner_agreement_double_signings;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the set
				// object, so the attach and detach callbacks stay wired.
				this._message_log_partner_agreement_double_signings.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_partner_agreement_message_log_partner_agreement_ebxml", Storage="_message_log_partner_agreement_ebxmls", ThisKey="message_log_partner_agreement_id", OtherKey="message_log_partner_agreement_id")]
		public EntitySet<message_log_partner_agreement_ebxml> message_log_partner_agreement_ebxmls
		{
			get
			{
				return this._message_log_partner_agreement_ebxmls;
			}
			set
			{
				this._message_log_partner_agreement_ebxmls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_partner_agreement_message_log_partner_agreement_msg", Storage="_message_log_partner_agreement_msgs", ThisKey="message_log_partner_agreement_id", OtherKey="message_log_partner_agreement_id")]
		public EntitySet<message_log_partner_agreement_msg> message_log_partner_agreement_msgs
		{
			get
			{
				return this._message_log_partner_agreement_msgs;
			}
			set
			{
				this._message_log_partner_agreement_msgs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_partner_agreement_message_log_partner_agreement_symcrypt", Storage="_message_log_partner_agreement_symcrypts", ThisKey="message_log_partner_agreement_id", OtherKey="message_log_partner_agreement_id")]
		public EntitySet<message_log_partner_agreement_symcrypt> message_log_partner_agreement_symcrypts
		{
			get
			{
				return this._message_log_partner_agreement_symcrypts;
			}
			set
			{
				this._message_log_partner_agreement_symcrypts.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull is true, so setting this reference to null and then submitting deletes this
		/// row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_partner_message_log_partner_agreement", Storage="_message_info_partner", ThisKey="message_info_partner_id", OtherKey="message_info_partner_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info_partner message_info_partner
		{
			get
			{
				return this._message_info_partner.Entity;
			}
			set
			{
				message_info_partner previousValue = this._message_info_partner.Entity;
				if (((previousValue != value) 
							|| (this._message_info_partner.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._message_info_partner.Entity = null;
						previousValue.message_log_partner_agreements.Remove(this);
					}
					// The parent is stored before Add, so a handler on the parent's collection
					// that assigns this property back meets the same value and does nothing.
					this._message_info_partner.Entity = value;
					if ((value != null))
					{
						value.message_log_partner_agreements.Add(this);
						this._message_info_partner_id = value.message_info_partner_id;
					}
					else
					{
						// Clearing the parent resets the key to 0, bypassing the key setter.
						this._message_info_partner_id = default(int);
					}
					this.SendPropertyChanged("message_info_partner");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every change, including when the attach and detach handlers below run
		/// because a child set changed.
		/// </summary>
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
		/// EntitySet runs this when a double-signing child is added and it points the child's
		/// reference at this row; the other three attach handlers do the same for their own sets.
		/// </summary>
		private void attach_message_log_partner_agreement_double_signings(message_log_partner_agreement_double_signing entity)
		{
			this.SendPropertyChanging();
			entity.message_log_partner_agreement = this;
		}
		
		/// <summary>
		/// Runs when a child leaves the set and clears that child's reference to this row.
		/// </summary>
		private void detach_message_log_partner_agreement_double_signings(message_log_partner_agreement_double_signing entity)
		{
			this.SendPropertyChanging();
			entity.message_log_partner_agreement = null;
		}
		
		private void attach_message_log_partner_agreement_ebxmls(message_log_partner_agreement_ebxml entity)
		{
			this.SendPropertyChanging();
			entity.message_log_partner_agreement = this;
		}
		
		private void detach_message_log_partner_agreement_ebxmls(message_log_partner_agreement_ebxml entity)
		{
			this.SendPropertyChanging();
			entity.message_log_partner_agreement = null;
		}
		
		private void attach_message_log_partner_agreement_msgs(message_log_partner_agreement_msg entity)
		{
			this.SendPropertyChanging();
			entity.message_log_partner_agreement = this;
		}
		
		private void detach_message_log_partner_agreement_msgs(message_log_partner_agreement_msg entity)
		{
			this.SendPropertyChanging();
			entity.message_log_partner_agreement = null;
		}
		
		private void attach_message_log_partner_agreement_symcrypts(message_log_partner_agreement_symcrypt entity)
		{
			this.SendPropertyChanging();
			entity.message_log_partner_agreement = this;
		}
		
		private void detach_message_log_partner_agreement_symcrypts(message_log_partner_agreement_symcrypt entity)
		{
			this.SendPropertyChanging();
			entity.message_log_partner_agreement = null;
		}

		/// <summary>
		/// The agreement a message went under, as it stood then.
		/// </summary>
		public void populateFromUL(ULPartnerAgreementSatellite ms)
		{
			// Only partner_agreement_id and agreement_type are copied into columns;
			// message_info_partner_id is not touched here.
			partner_agreement_id = ms.PartnerAgreementId;
			// The enum is stored as a byte, and populateToUL reads it back to choose the subtype.
			agreement_type = EnumSerializer<enumAgreementType>.convertEnum(ms.AgreementType);
			// Null collections are skipped. Rows are appended to whatever the sets already hold,
			// so a second call on the same row adds a second copy of each child. Each Add also
			// links the child to this row through its attach handler.
			if (ms.OutserverMessageTypeOverride != null)
				foreach (var o in ms.OutserverMessageTypeOverride)
					message_log_partner_agreement_msgs.Add(new message_log_partner_agreement_msg { outserver_id = o.OutserverId, message_type = o.MessageType });
			// Only the message type is kept for each double-signing entry.
			if (ms.DoubleSigningMessages != null)
				foreach (var d in ms.DoubleSigningMessages)
					message_log_partner_agreement_double_signings.Add(new message_log_partner_agreement_double_signing { message_type = d.MessageType });
			// The runtime subtype of ms decides which extra child row is written, not its
			// AgreementType. A plain satellite adds neither a symcrypt row nor an ebxml row.
			var symCrypt = ms as ULPartnerAgreementSymCryptSatellite;
			if (symCrypt != null)
			{
				// The row joins the set first, and so is linked to this agreement, before its own
				// populateFromUL fills it from SymCryptSetting.
				var row = new message_log_partner_agreement_symcrypt();
				message_log_partner_agreement_symcrypts.Add(row);
				row.populateFromUL(symCrypt.SymCryptSetting);
			}
			var ebxml = ms as ULPartnerAgreementEbxmlSatellite;
			// An ebxml satellite gives exactly one ebxml row, which holds its CpaId.
			if (ebxml != null)
				message_log_partner_agreement_ebxmls.Add(new message_log_partner_agreement_ebxml { cpa_id = ebxml.CpaId });
		}

		/// <summary>
		/// Builds a new satellite from this row and its child sets. If a DataContext is still
		/// attached, reading a set for the first time can load it from the database.
		/// </summary>
		public ULPartnerAgreementSatellite populateToUL()
		{
			ULPartnerAgreementSatellite ms;
			// The byte picks the subtype: SymCrypt and Ebxml get their own satellite and every
			// other value gets a plain one. For example, a row saved from a symcrypt satellite
			// whose AgreementType was not SymCrypt comes back plain, and its symcrypt row is
			// ignored.
			switch (EnumSerializer<enumAgreementType>.convertEnum(agreement_type))
			{
				case enumAgreementType.SymCrypt:
					var symCrypt = new ULPartnerAgreementSymCryptSatellite();
					// Each row overwrites SymCryptSetting, so with several rows the last one
					// enumerated wins, and with no rows the setting keeps whatever a new satellite
					// starts with.
					foreach (var row in message_log_partner_agreement_symcrypts)
						symCrypt.SymCryptSetting = row.populateToUL();
					ms = symCrypt;
					break;
				case enumAgreementType.Ebxml:
					// Takes the first ebxml row's cpa_id; with no rows, FirstOrDefault gives the
					// default value of its type.
					ms = new ULPartnerAgreementEbxmlSatellite { CpaId = message_log_partner_agreement_ebxmls.Select(a => a.cpa_id).FirstOrDefault() };
					break;
				default:
					ms = new ULPartnerAgreementPlainSatellite();
					break;
			}
			// AgreementType is not assigned here; only the subtype chosen above reflects
			// agreement_type.
			ms.PartnerAgreementId = partner_agreement_id;
			// Both lists are always new ObservableCollections, empty when there are no rows, so
			// the result never has null lists even if the satellite given to populateFromUL had
			// them.
			ms.OutserverMessageTypeOverride = new System.Collections.ObjectModel.ObservableCollection<ULOutserverMessageTypeOverride>(
				message_log_partner_agreement_msgs.Select(o => new ULOutserverMessageTypeOverride { OutserverId = o.outserver_id, MessageType = o.message_type }));
			ms.DoubleSigningMessages = new System.Collections.ObjectModel.ObservableCollection<ULDoubleSigningMessages>(
				message_log_partner_agreement_double_signings.Select(d => new ULDoubleSigningMessages { MessageType = d.message_type }));
			return ms;
		}
	}
}
