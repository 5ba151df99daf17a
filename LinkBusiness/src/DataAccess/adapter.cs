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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.adapter")]
	public partial class adapter : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<adapter, ULadapter>
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _adapter_id;
		
		private byte _adapter_type;
		
		private EntitySet<adapter_external_client> _adapter_external_clients;
		
		private EntitySet<adapter_hdd> _adapter_hdds;
		
		private EntitySet<adapter_noark> _adapter_noarks;
		
		private EntitySet<adapter_pop3> _adapter_pop3s;
		
		private EntitySet<adapter_smtp> _adapter_smtps;
		
		private EntitySet<outserver> _outservers;
		
		private EntitySet<postbox> _postboxes;
		
		private EntitySet<adapter_xml> _adapter_xmls;
		
		private EntitySet<integration> _integrations;
		
		private EntitySet<integration> _integrations1;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onadapter_idChanging(int value);
    partial void Onadapter_idChanged();
    partial void Onadapter_typeChanging(byte value);
    partial void Onadapter_typeChanged();
    #endregion
		
		public adapter()
		{
			this._adapter_external_clients = new EntitySet<adapter_external_client>(new Action<adapter_external_client>(this.attach_adapter_external_clients), new Action<adapter_external_client>(this.detach_adapter_external_clients));
			this._adapter_hdds = new EntitySet<adapter_hdd>(new Action<adapter_hdd>(this.attach_adapter_hdds), new Action<adapter_hdd>(this.detach_adapter_hdds));
			this._adapter_noarks = new EntitySet<adapter_noark>(new Action<adapter_noark>(this.attach_adapter_noarks), new Action<adapter_noark>(this.detach_adapter_noarks));
			this._adapter_pop3s = new EntitySet<adapter_pop3>(new Action<adapter_pop3>(this.attach_adapter_pop3s), new Action<adapter_pop3>(this.detach_adapter_pop3s));
			this._adapter_smtps = new EntitySet<adapter_smtp>(new Action<adapter_smtp>(this.attach_adapter_smtps), new Action<adapter_smtp>(this.detach_adapter_smtps));
			this._outservers = new EntitySet<outserver>(new Action<outserver>(this.attach_outservers), new Action<outserver>(this.detach_outservers));
			this._postboxes = new EntitySet<postbox>(new Action<postbox>(this.attach_postboxes), new Action<postbox>(this.detach_postboxes));
			this._adapter_xmls = new EntitySet<adapter_xml>(new Action<adapter_xml>(this.attach_adapter_xmls), new Action<adapter_xml>(this.detach_adapter_xmls));
			this._integrations = new EntitySet<integration>(new Action<integration>(this.attach_integrations), new Action<integration>(this.detach_integrations));
			this._integrations1 = new EntitySet<integration>(new Action<integration>(this.attach_integrations1), new Action<integration>(this.detach_integrations1));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adapter_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int adapter_id
		{
			get
			{
				return this._adapter_id;
			}
			set
			{
				if ((this._adapter_id != value))
				{
					this.Onadapter_idChanging(value);
					this.SendPropertyChanging();
					this._adapter_id = value;
					this.SendPropertyChanged("adapter_id");
					this.Onadapter_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adapter_type", DbType="TinyInt NOT NULL")]
		public byte adapter_type
		{
			get
			{
				return this._adapter_type;
			}
			set
			{
				if ((this._adapter_type != value))
				{
					this.Onadapter_typeChanging(value);
					this.SendPropertyChanging();
					this._adapter_type = value;
					this.SendPropertyChanged("adapter_type");
					this.Onadapter_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_adapter_external_client", Storage="_adapter_external_clients", ThisKey="adapter_id", OtherKey="adapter_id")]
		public EntitySet<adapter_external_client> adapter_external_clients
		{
			get
			{
				return this._adapter_external_clients;
			}
			set
			{
				this._adapter_external_clients.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_adapter_hdd", Storage="_adapter_hdds", ThisKey="adapter_id", OtherKey="adapter_id")]
		public EntitySet<adapter_hdd> adapter_hdds
		{
			get
			{
				return this._adapter_hdds;
			}
			set
			{
				this._adapter_hdds.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_adapter_noark", Storage="_adapter_noarks", ThisKey="adapter_id", OtherKey="adapter_id")]
		public EntitySet<adapter_noark> adapter_noarks
		{
			get
			{
				return this._adapter_noarks;
			}
			set
			{
				this._adapter_noarks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_adapter_pop3", Storage="_adapter_pop3s", ThisKey="adapter_id", OtherKey="adapter_id")]
		public EntitySet<adapter_pop3> adapter_pop3s
		{
			get
			{
				return this._adapter_pop3s;
			}
			set
			{
				this._adapter_pop3s.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_adapter_smtp", Storage="_adapter_smtps", ThisKey="adapter_id", OtherKey="adapter_id")]
		public EntitySet<adapter_smtp> adapter_smtps
		{
			get
			{
				return this._adapter_smtps;
			}
			set
			{
				this._adapter_smtps.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_outserver", Storage="_outservers", ThisKey="adapter_id", OtherKey="adapter_id")]
		public EntitySet<outserver> outservers
		{
			get
			{
				return this._outservers;
			}
			set
			{
				this._outservers.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_postbox", Storage="_postboxes", ThisKey="adapter_id", OtherKey="adapter_id")]
		public EntitySet<postbox> postboxes
		{
			get
			{
				return this._postboxes;
			}
			set
			{
				this._postboxes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_adapter_xml", Storage="_adapter_xmls", ThisKey="adapter_id", OtherKey="adapter_id")]
		public EntitySet<adapter_xml> adapter_xmls
		{
			get
			{
				return this._adapter_xmls;
			}
			set
			{
				this._adapter_xmls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_integration", Storage="_integrations", ThisKey="adapter_id", OtherKey="in_adapter")]
		public EntitySet<integration> integrations
		{
			get
			{
				return this._integrations;
			}
			set
			{
				this._integrations.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_integration1", Storage="_integrations1", ThisKey="adapter_id", OtherKey="out_adapter")]
		public EntitySet<integration> integrations1
		{
			get
			{
				return this._integrations1;
			}
			set
			{
				this._integrations1.Assign(value);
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
		
		private void attach_adapter_external_clients(adapter_external_client entity)
		{
			this.SendPropertyChanging();
			entity.adapter = this;
		}
		
		private void detach_adapter_external_clients(adapter_external_client entity)
		{
			this.SendPropertyChanging();
			entity.adapter = null;
		}
		
		private void attach_adapter_hdds(adapter_hdd entity)
		{
			this.SendPropertyChanging();
			entity.adapter = this;
		}
		
		private void detach_adapter_hdds(adapter_hdd entity)
		{
			this.SendPropertyChanging();
			entity.adapter = null;
		}
		
		private void attach_adapter_noarks(adapter_noark entity)
		{
			this.SendPropertyChanging();
			entity.adapter = this;
		}
		
		private void detach_adapter_noarks(adapter_noark entity)
		{
			this.SendPropertyChanging();
			entity.adapter = null;
		}
		
		private void attach_adapter_pop3s(adapter_pop3 entity)
		{
			this.SendPropertyChanging();
			entity.adapter = this;
		}
		
		private void detach_adapter_pop3s(adapter_pop3 entity)
		{
			this.SendPropertyChanging();
			entity.adapter = null;
		}
		
		private void attach_adapter_smtps(adapter_smtp entity)
		{
			this.SendPropertyChanging();
			entity.adapter = this;
		}
		
		private void detach_adapter_smtps(adapter_smtp entity)
		{
			this.SendPropertyChanging();
			entity.adapter = null;
		}
		
		private void attach_outservers(outserver entity)
		{
			this.SendPropertyChanging();
			entity.adapter = this;
		}
		
		private void detach_outservers(outserver entity)
		{
			this.SendPropertyChanging();
			entity.adapter = null;
		}
		
		private void attach_postboxes(postbox entity)
		{
			this.SendPropertyChanging();
			entity.adapter = this;
		}
		
		private void detach_postboxes(postbox entity)
		{
			this.SendPropertyChanging();
			entity.adapter = null;
		}
		
		private void attach_adapter_xmls(adapter_xml entity)
		{
			this.SendPropertyChanging();
			entity.adapter = this;
		}
		
		private void detach_adapter_xmls(adapter_xml entity)
		{
			this.SendPropertyChanging();
			entity.adapter = null;
		}
		
		private void attach_integrations(integration entity)
		{
			this.SendPropertyChanging();
			entity.adapter = this;
		}
		
		private void detach_integrations(integration entity)
		{
			this.SendPropertyChanging();
			entity.adapter = null;
		}
		
		private void attach_integrations1(integration entity)
		{
			this.SendPropertyChanging();
			entity.adapter1 = this;
		}
		
		private void detach_integrations1(integration entity)
		{
			this.SendPropertyChanging();
			entity.adapter1 = null;
		}

		/// <summary>
		/// Stores the settings of ProtocolType only: the POP3, SMTP, disk, Noark and external
		/// client settings in their own rows, any other kind as XML in adapter_xml. The rows of a
		/// kind the adapter had before are replaced. AdapterId is not read: the row is the one its
		/// integration, postbox or outserver holds, and a new row gets its id from the database.
		/// </summary>
		public void populateFromUL(ULadapter ms)
		{
			adapter_type = EnumSerializer<enumProtocolType>.convertEnum(ms.ProtocolType);
			adapter_pop3s.Clear();
			adapter_smtps.Clear();
			adapter_hdds.Clear();
			adapter_noarks.Clear();
			adapter_external_clients.Clear();
			adapter_xmls.Clear();
			switch (ms.ProtocolType)
			{
				case enumProtocolType.Pop3:
					adapter_pop3s.Add(new adapter_pop3 { server = ms.AdapterPop3.Server, port = ms.AdapterPop3.Port, username = ms.AdapterPop3.Username, password = ms.AdapterPop3.Password });
					break;
				case enumProtocolType.Smtp:
					adapter_smtps.Add(new adapter_smtp { server = ms.AdapterSmtp.Server, port = ms.AdapterSmtp.Port, username = ms.AdapterSmtp.Username, password = ms.AdapterSmtp.Password, enable_ssl = ms.AdapterSmtp.EnableSsl });
					break;
				case enumProtocolType.Hdd:
					adapter_hdds.Add(new adapter_hdd { directory = ms.AdapterHdd.Directory, is_override_message_type = ms.AdapterHdd.IsOverrideMessageType, override_message_type = ms.AdapterHdd.OverrideMessageType, is_store_on_disk = ms.AdapterHdd.IsStoreOnDisk, store_on_disk_directory = ms.AdapterHdd.StoreOnDiskDirectory });
					break;
				case enumProtocolType.Noark:
					adapter_noarks.Add(new adapter_noark { server = ms.AdapterNoarkExchange.Server, port = ms.AdapterNoarkExchange.Port, path = ms.AdapterNoarkExchange.Path });
					break;
				case enumProtocolType.NoarkServer:
					adapter_noarks.Add(new adapter_noark { port = ms.AdapterNoarkExchangeServer.Port });
					break;
				case enumProtocolType.Webservices:
					adapter_external_clients.Add(new adapter_external_client { username = ms.AdapterExternalClient.Username, password = ms.AdapterExternalClient.Password });
					break;
				case enumProtocolType.FTP:
				case enumProtocolType.EDIStor:
				case enumProtocolType.CustomEdiStor:
					adapter_xmls.Add(adapter_xml.populateFromUL(ms.AdapterFtp));
					break;
				case enumProtocolType.Hspro:
					adapter_xmls.Add(adapter_xml.populateFromUL(ms.AdapterHspro));
					break;
				case enumProtocolType.Profil:
					adapter_xmls.Add(adapter_xml.populateFromUL(ms.AdapterProfil));
					break;
				case enumProtocolType.Bupdata:
					adapter_xmls.Add(adapter_xml.populateFromUL(ms.AdapterBupdata));
					break;
				case enumProtocolType.Opus:
					adapter_xmls.Add(adapter_xml.populateFromUL(ms.AdapterOpus));
					break;
				case enumProtocolType.OpusWs:
					adapter_xmls.Add(adapter_xml.populateFromUL(ms.AdapterOpusWs));
					break;
			}
		}

		public void populateToUL(ULadapter ms)
		{
			ms.AdapterId = adapter_id;
			ms.ProtocolType = EnumSerializer<enumProtocolType>.convertEnum(adapter_type);
			foreach (var item in adapter_pop3s)
				ms.AdapterPop3 = new ULadapterPop3 { Server = item.server, Port = item.port, Username = item.username, Password = item.password };
			foreach (var item in adapter_smtps)
				ms.AdapterSmtp = new ULadapterSmtp { Server = item.server, Port = item.port, Username = item.username, Password = item.password, EnableSsl = item.enable_ssl };
			foreach (var item in adapter_hdds)
				ms.AdapterHdd = new ULadapterHdd { Directory = item.directory, IsOverrideMessageType = item.is_override_message_type, OverrideMessageType = item.override_message_type, IsStoreOnDisk = item.is_store_on_disk, StoreOnDiskDirectory = item.store_on_disk_directory };
			foreach (var item in adapter_noarks)
			{
				if (ms.ProtocolType == enumProtocolType.NoarkServer)
					ms.AdapterNoarkExchangeServer = new ULadapterNoarkExchangeServer { Port = item.port };
				else
					ms.AdapterNoarkExchange = new ULadapterNoarkExchange { Server = item.server, Port = item.port, Path = item.path };
			}
			foreach (var item in adapter_external_clients)
				ms.AdapterExternalClient = new ULadapterExternalClient { Username = item.username, Password = item.password };
			foreach (var item in adapter_xmls)
			{
				switch (ms.ProtocolType)
				{
					case enumProtocolType.FTP:
					case enumProtocolType.EDIStor:
					case enumProtocolType.CustomEdiStor:
						ms.AdapterFtp = item.populateToUL<ULadapterFtp>();
						break;
					case enumProtocolType.Hspro:
						ms.AdapterHspro = item.populateToUL<ULadapterHspro>();
						break;
					case enumProtocolType.Profil:
						ms.AdapterProfil = item.populateToUL<ULadapterProfil>();
						break;
					case enumProtocolType.Bupdata:
						ms.AdapterBupdata = item.populateToUL<ULadapterBupdata>();
						break;
					case enumProtocolType.Opus:
						ms.AdapterOpus = item.populateToUL<ULadapterOpus>();
						break;
					case enumProtocolType.OpusWs:
						ms.AdapterOpusWs = item.populateToUL<ULadapterOpusWs>();
						break;
				}
			}
		}
	}
}
