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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.adapter")]
	public partial class adapter : INotifyPropertyChanging, INotifyPropertyChanged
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
	}
}
