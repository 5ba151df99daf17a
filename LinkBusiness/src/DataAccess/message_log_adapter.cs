/*
 * Maps the dbo.message_log_adapter table through LINQ to SQL and converts a row to and from a
 * ULAdapterSatellite. A row stores the original adapter id and a protocol byte, and links to one
 * parent message_info_adapter and to six sets of child rows that hold protocol settings.
 * populateFromUL writes the protocol byte and then adds at most one child row to the set that
 * matches the protocol. Pop3, Smtp, Hdd, Noark, NoarkServer and Webservices use their own tables,
 * and FTP, EDIStor, CustomEdiStor, Hspro, Profil, Bupdata, Opus and OpusWs go to the XML table.
 * populateToUL reads the protocol first, because the Noark and XML loops need it to choose a
 * target.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_adapter")]
	public partial class message_log_adapter : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_log_adapter, ULAdapterSatellite>
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging raise,
		/// so no allocation happens per change; it signals only that some change is about to
		/// happen.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_log_adapter_id;
		
		private int _message_info_adapter_id;
		
		private int _original_adapter_id;
		
		/// <summary>
		/// Holds enumProtocolType as a byte; populateFromUL and populateToUL convert in both
		/// directions through EnumSerializer.
		/// </summary>
		private byte _protocol_type;
		
		/// <summary>
		/// Each child set holds rows whose message_log_adapter_id equals this row's key; the
		/// constructor wires each one to its attach and detach callbacks.
		/// </summary>
		private EntitySet<message_log_adapter_external_client> _message_log_adapter_external_clients;
		
		private EntitySet<message_log_adapter_hdd> _message_log_adapter_hdds;
		
		private EntitySet<message_log_adapter_noark> _message_log_adapter_noarks;
		
		private EntitySet<message_log_adapter_pop3> _message_log_adapter_pop3s;
		
		private EntitySet<message_log_adapter_smtp> _message_log_adapter_smtps;
		
		private EntitySet<message_log_adapter_xml> _message_log_adapter_xmls;
		
		/// <summary>
		/// Parent reference; until a parent is loaded or assigned, HasLoadedOrAssignedValue is
		/// false, and the message_info_adapter_id setter relies on that.
		/// </summary>
		private EntityRef<message_info_adapter> _message_info_adapter;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks with no body here; calls to them do nothing unless another part of this
    /// partial class supplies one.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_adapter_idChanging(int value);
    partial void Onmessage_log_adapter_idChanged();
    partial void Onmessage_info_adapter_idChanging(int value);
    partial void Onmessage_info_adapter_idChanged();
    partial void Onoriginal_adapter_idChanging(int value);
    partial void Onoriginal_adapter_idChanged();
    partial void Onprotocol_typeChanging(byte value);
    partial void Onprotocol_typeChanged();
    #endregion
		
		/// <summary>
		/// Builds every child set with its attach and detach callbacks, so adding to or removing
		/// from a set also sets or clears the child's back-reference, and then runs the OnCreated
		/// hook last.
		/// </summary>
		public message_log_adapter()
		{
			this._message_log_adapter_external_clients = new EntitySet<message_log_adapter_external_client>(new Action<message_log_adapter_external_client>(this.attach_message_log_adapter_external_clients), new Action<message_log_adapter_external_client>(this.detach_message_log_adapter_external_clients));
			this._message_log_adapter_hdds = new EntitySet<message_log_adapter_hdd>(new Action<message_log_adapter_hdd>(this.attach_message_log_adapter_hdds), new Action<message_log_adapter_hdd>(this.detach_message_log_adapter_hdds));
			this._message_log_adapter_noarks = new EntitySet<message_log_adapter_noark>(new Action<message_log_adapter_noark>(this.attach_message_log_adapter_noarks), new Action<message_log_adapter_noark>(this.detach_message_log_adapter_noarks));
			this._message_log_adapter_pop3s = new EntitySet<message_log_adapter_pop3>(new Action<message_log_adapter_pop3>(this.attach_message_log_adapter_pop3s), new Action<message_log_adapter_pop3>(this.detach_message_log_adapter_pop3s));
			this._message_log_adapter_smtps = new EntitySet<message_log_adapter_smtp>(new Action<message_log_adapter_smtp>(this.attach_message_log_adapter_smtps), new Action<message_log_adapter_smtp>(this.detach_message_log_adapter_smtps));
			this._message_log_adapter_xmls = new EntitySet<message_log_adapter_xml>(new Action<message_log_adapter_xml>(this.attach_message_log_adapter_xmls), new Action<message_log_adapter_xml>(this.detach_message_log_adapter_xmls));
			this._message_info_adapter = default(EntityRef<message_info_adapter>);
			OnCreated();
		}
		
		/// <summary>
		/// The database creates this identity key, and AutoSync.OnInsert reads the new value back
		/// into the property after an insert; a new unsaved row holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_adapter_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_adapter_id
		{
			get
			{
				return this._message_log_adapter_id;
			}
			set
			{
				// Assigning the current value returns early, so no hooks or change events fire and
				// the row is not marked as changed.
				if ((this._message_log_adapter_id != value))
				{
					this.Onmessage_log_adapter_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_adapter_id = value;
					this.SendPropertyChanged("message_log_adapter_id");
					this.Onmessage_log_adapter_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_adapter_id", DbType="Int NOT NULL")]
		public int message_info_adapter_id
		{
			get
			{
				return this._message_info_adapter_id;
			}
			set
			{
				if ((this._message_info_adapter_id != value))
				{
					// Once a parent is loaded or assigned, the key can change only through the
					// message_info_adapter property, which keeps the key and the reference in
					// agreement; setting it here directly throws.
					if (this._message_info_adapter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_info_adapter_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_adapter_id = value;
					this.SendPropertyChanged("message_info_adapter_id");
					this.Onmessage_info_adapter_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_original_adapter_id", DbType="Int NOT NULL")]
		public int original_adapter_id
		{
			get
			{
				return this._original_adapter_id;
			}
			set
			{
				if ((this._original_adapter_id != value))
				{
					this.Onoriginal_adapter_idChanging(value);
					this.SendPropertyChanging();
					this._original_adapter_id = value;
					this.SendPropertyChanged("original_adapter_id");
					this.Onoriginal_adapter_idChanged();
				}
			}
		}
		
		/// <summary>
		/// TinyInt NOT NULL, so every row needs a protocol; a fresh object holds 0 until
		/// populateFromUL sets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_protocol_type", DbType="TinyInt NOT NULL")]
		public byte protocol_type
		{
			get
			{
				return this._protocol_type;
			}
			set
			{
				if ((this._protocol_type != value))
				{
					this.Onprotocol_typeChanging(value);
					this.SendPropertyChanging();
					this._protocol_type = value;
					this.SendPropertyChanged("protocol_type");
					this.Onprotocol_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_adapter_message_log_adapter_external_client", Storage="_message_log_adapter_external_clients", ThisKey="message_log_adapter_id", OtherKey="message_log_adapter_id")]
		public EntitySet<message_log_adapter_external_client> message_log_adapter_external_clients
		{
			get
			{
				return this._message_log_adapter_external_clients;
			}
			set
			{
				// Assign replaces the set's contents with the given rows rather than keeping this
				// instance.
				this._message_log_adapter_external_clients.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_adapter_message_log_adapter_hdd", Storage="_message_log_adapter_hdds", ThisKey="message_log_adapter_id", OtherKey="message_log_adapter_id")]
		public EntitySet<message_log_adapter_hdd> message_log_adapter_hdds
		{
			get
			{
				return this._message_log_adapter_hdds;
			}
			set
			{
				this._message_log_adapter_hdds.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_adapter_message_log_adapter_noark", Storage="_message_log_adapter_noarks", ThisKey="message_log_adapter_id", OtherKey="message_log_adapter_id")]
		public EntitySet<message_log_adapter_noark> message_log_adapter_noarks
		{
			get
			{
				return this._message_log_adapter_noarks;
			}
			set
			{
				this._message_log_adapter_noarks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_adapter_message_log_adapter_pop3", Storage="_message_log_adapter_pop3s", ThisKey="message_log_adapter_id", OtherKey="message_log_adapter_id")]
		public EntitySet<message_log_adapter_pop3> message_log_adapter_pop3s
		{
			get
			{
				return this._message_log_adapter_pop3s;
			}
			set
			{
				this._message_log_adapter_pop3s.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_adapter_message_log_adapter_smtp", Storage="_message_log_adapter_smtps", ThisKey="message_log_adapter_id", OtherKey="message_log_adapter_id")]
		public EntitySet<message_log_adapter_smtp> message_log_adapter_smtps
		{
			get
			{
				return this._message_log_adapter_smtps;
			}
			set
			{
				this._message_log_adapter_smtps.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_adapter_message_log_adapter_xml", Storage="_message_log_adapter_xmls", ThisKey="message_log_adapter_id", OtherKey="message_log_adapter_id")]
		public EntitySet<message_log_adapter_xml> message_log_adapter_xmls
		{
			get
			{
				return this._message_log_adapter_xmls;
			}
			set
			{
				this._message_log_adapter_xmls.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting this reference to null marks the row for deletion when
		/// changes are submitted, instead of leaving a row without a parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_adapter_message_log_adapter", Storage="_message_info_adapter", ThisKey="message_info_adapter_id", OtherKey="message_info_adapter_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info_adapter message_info_adapter
		{
			get
			{
				return this._message_info_adapter.Entity;
			}
			set
			{
				message_info_adapter previousValue = this._message_info_adapter.Entity;
				// Runs when the parent changes, or when nothing was loaded or assigned yet, so
				// even a first assignment of null goes through and sets the key.
				if (((previousValue != value) 
							|| (this._message_info_adapter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clears the reference before the Remove call, so when the old parent's
						// set calls back to detach, this row no longer points at that parent.
						this._message_info_adapter.Entity = null;
						previousValue.message_log_adapters.Remove(this);
					}
					this._message_info_adapter.Entity = value;
					if ((value != null))
					{
						value.message_log_adapters.Add(this);
						// Copies the new parent's key: moving from a parent with id 7 to one with
						// id 9 leaves message_info_adapter_id at 9.
						this._message_info_adapter_id = value.message_info_adapter_id;
					}
					else
					{
						// A null parent sets the key to 0.
						this._message_info_adapter_id = default(int);
					}
					this.SendPropertyChanged("message_info_adapter");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every field change so the change tracker can capture the original values;
		/// with no subscribers it does nothing.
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
		/// Called by the external-clients set when a row is added to it; setting the child's
		/// reference makes both sides of the link agree and sets the child's foreign key.
		/// </summary>
		private void attach_message_log_adapter_external_clients(message_log_adapter_external_client entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = this;
		}
		
		/// <summary>
		/// Called when a row leaves the set; because the child's reference carries DeleteOnNull,
		/// clearing it marks that child for deletion on submit.
		/// </summary>
		private void detach_message_log_adapter_external_clients(message_log_adapter_external_client entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = null;
		}
		
		private void attach_message_log_adapter_hdds(message_log_adapter_hdd entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = this;
		}
		
		private void detach_message_log_adapter_hdds(message_log_adapter_hdd entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = null;
		}
		
		private void attach_message_log_adapter_noarks(message_log_adapter_noark entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = this;
		}
		
		private void detach_message_log_adapter_noarks(message_log_adapter_noark entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = null;
		}
		
		private void attach_message_log_adapter_pop3s(message_log_adapter_pop3 entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = this;
		}
		
		private void detach_message_log_adapter_pop3s(message_log_adapter_pop3 entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = null;
		}
		
		private void attach_message_log_adapter_smtps(message_log_adapter_smtp entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = this;
		}
		
		private void detach_message_log_adapter_smtps(message_log_adapter_smtp entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = null;
		}
		
		private void attach_message_log_adapter_xmls(message_log_adapter_xml entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = this;
		}
		
		private void detach_message_log_adapter_xmls(message_log_adapter_xml entity)
		{
			this.SendPropertyChanging();
			entity.message_log_adapter = null;
		}

		/// <summary>
		/// Like adapter: the settings of ProtocolType go to their own row, other kinds as XML.
		/// </summary>
		public void populateFromUL(ULAdapterSatellite ms)
		{
			// Copies the scalar fields first; the switch below decides which child table receives
			// the protocol settings.
			original_adapter_id = ms.OriginalAdapterId;
			// The enum becomes the byte stored in the TinyInt column; populateToUL reverses this
			// conversion.
			protocol_type = EnumSerializer<enumProtocolType>.convertEnum(ms.ProtocolType);
			switch (ms.ProtocolType)
			{
				// Each case adds a child row only if the matching settings object is non-null, so
				// a satellite without settings yields a row with no children.
				case enumProtocolType.Pop3:
					if (ms.AdapterPop3 != null)
						message_log_adapter_pop3s.Add(new message_log_adapter_pop3 { server = ms.AdapterPop3.Server, port = ms.AdapterPop3.Port, username = ms.AdapterPop3.Username, password = ms.AdapterPop3.Password });
					break;
				case enumProtocolType.Smtp:
					if (ms.AdapterSmtp != null)
						message_log_adapter_smtps.Add(new message_log_adapter_smtp { server = ms.AdapterSmtp.Server, port = ms.AdapterSmtp.Port, username = ms.AdapterSmtp.Username, password = ms.AdapterSmtp.Password });
					break;
				case enumProtocolType.Hdd:
					if (ms.AdapterHdd != null)
						message_log_adapter_hdds.Add(new message_log_adapter_hdd { directory = ms.AdapterHdd.Directory, is_override_message_type = ms.AdapterHdd.IsOverrideMessageType, override_message_type = ms.AdapterHdd.OverrideMessageType, file_fname = ms.AdapterHdd.FileName, file_created_time = ms.AdapterHdd.FileCreatedDate });
					break;
				// Noark and NoarkServer share one table: Noark fills only url and leaves port at
				// 0, while NoarkServer fills only port and leaves url null.
				case enumProtocolType.Noark:
					if (ms.AdapterNoarkExchange != null)
						message_log_adapter_noarks.Add(new message_log_adapter_noark { url = ms.AdapterNoarkExchange.Url });
					break;
				case enumProtocolType.NoarkServer:
					if (ms.AdapterNoarkExchangeServer != null)
						message_log_adapter_noarks.Add(new message_log_adapter_noark { port = ms.AdapterNoarkExchangeServer.Port });
					break;
				case enumProtocolType.Webservices:
					if (ms.AdapterExternalClient != null)
						message_log_adapter_external_clients.Add(new message_log_adapter_external_client { username = ms.AdapterExternalClient.Username, password = ms.AdapterExternalClient.Password });
					break;
				// Every other protocol stores its settings object serialized into the XML table,
				// and SettingsOf returns null for any protocol it does not list, so in that case
				// no child row is added.
				default:
					object settings = SettingsOf(ms);
					if (settings != null)
						message_log_adapter_xmls.Add(new message_log_adapter_xml { xmldocument = Serializer.SerializeObject(settings) });
					break;
			}
		}

		/// <summary>
		/// Picks the settings object for the protocols kept as XML; FTP, EDIStor and CustomEdiStor
		/// all use AdapterFtp, and the result is null for any protocol not listed or when that
		/// property is unset.
		/// </summary>
		private static object SettingsOf(ULAdapterSatellite ms)
		{
			switch (ms.ProtocolType)
			{
				case enumProtocolType.FTP:
				case enumProtocolType.EDIStor:
				case enumProtocolType.CustomEdiStor:
					return ms.AdapterFtp;
				case enumProtocolType.Hspro:
					return ms.AdapterHsPro;
				case enumProtocolType.Profil:
					return ms.AdapterProfil;
				case enumProtocolType.Bupdata:
					return ms.AdapterBUPData;
				case enumProtocolType.Opus:
					return ms.AdapterOpus;
				case enumProtocolType.OpusWs:
					return ms.AdapterOpusWs;
			}
			return null;
		}

		/// <summary>
		/// Fills the satellite from this row and its loaded children; the children must be
		/// reachable through the sets, either already loaded or loaded on demand by the context.
		/// </summary>
		public void populateToUL(ULAdapterSatellite ms)
		{
			ms.OriginalAdapterId = original_adapter_id;
			// The protocol is set before the loops because the Noark and XML loops branch on
			// ms.ProtocolType.
			ms.ProtocolType = EnumSerializer<enumProtocolType>.convertEnum(protocol_type);
			// Each loop overwrites the same property, so when several child rows exist, the last
			// one enumerated is the one kept; an empty set leaves the property as it was.
			foreach (var item in message_log_adapter_pop3s)
				ms.AdapterPop3 = new ULAdapterSatellitePop3 { Server = item.server, Port = item.port, Username = item.username, Password = item.password };
			foreach (var item in message_log_adapter_smtps)
				ms.AdapterSmtp = new ULAdapterSatelliteSmtp { Server = item.server, Port = item.port, Username = item.username, Password = item.password };
			foreach (var item in message_log_adapter_hdds)
				ms.AdapterHdd = new ULAdapterSatelliteHdd { Directory = item.directory, IsOverrideMessageType = item.is_override_message_type, OverrideMessageType = item.override_message_type, FileName = item.file_fname, FileCreatedDate = item.file_created_time };
			// One table serves both Noark kinds, so the protocol decides whether the row is read
			// as a server port or as an exchange URL.
			foreach (var item in message_log_adapter_noarks)
			{
				if (ms.ProtocolType == enumProtocolType.NoarkServer)
					ms.AdapterNoarkExchangeServer = new ULAdapterSatelliteNoarkExchangeServer { Port = item.port };
				else
					ms.AdapterNoarkExchange = new ULAdapterSatelliteNoarkExchange { Url = item.url };
			}
			foreach (var item in message_log_adapter_external_clients)
				ms.AdapterExternalClient = new ULAdapterSatelliteExternalClient { Username = item.username, Password = item.password };
			// The XML is deserialized into the type that matches the protocol, the same mapping
			// SettingsOf uses when writing; for any protocol without a case here the XML is
			// ignored.
			foreach (var item in message_log_adapter_xmls)
			{
				switch (ms.ProtocolType)
				{
					case enumProtocolType.FTP:
					case enumProtocolType.EDIStor:
					case enumProtocolType.CustomEdiStor:
						ms.AdapterFtp = Serializer.DeserializeObject<ULAdapterSatelliteFtp>(item.xmldocument);
						break;
					case enumProtocolType.Hspro:
						ms.AdapterHsPro = Serializer.DeserializeObject<ULAdapterSatelliteHsPro>(item.xmldocument);
						break;
					case enumProtocolType.Profil:
						ms.AdapterProfil = Serializer.DeserializeObject<ULAdapterSatelliteProfil>(item.xmldocument);
						break;
					case enumProtocolType.Bupdata:
						ms.AdapterBUPData = Serializer.DeserializeObject<ULAdapterSatelliteBUPData>(item.xmldocument);
						break;
					case enumProtocolType.Opus:
						ms.AdapterOpus = Serializer.DeserializeObject<ULAdapterSatelliteOpus>(item.xmldocument);
						break;
					case enumProtocolType.OpusWs:
						ms.AdapterOpusWs = Serializer.DeserializeObject<ULAdapterSatelliteOpusWs>(item.xmldocument);
						break;
				}
			}
		}
	}
}
