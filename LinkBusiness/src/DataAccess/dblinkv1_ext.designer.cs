using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.adapter_xml")]
	public partial class adapter_xml : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _adapter_xml_id;
		
		private int _adapter_id;
		
		private string _xmldocument;
		
		private EntityRef<adapter> _adapter;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void Onadapter_xml_idChanging(int value);
        partial void Onadapter_xml_idChanged();
        partial void Onadapter_idChanging(int value);
        partial void Onadapter_idChanged();
        partial void OnxmldocumentChanging(string value);
        partial void OnxmldocumentChanged();
        #endregion

        public adapter_xml()
		{
			this._adapter = default(EntityRef<adapter>);
			OnCreated();
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adapter_xml_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int adapter_xml_id
		{
			get
			{
				return this._adapter_xml_id;
			}
			set
			{
				if ((this._adapter_xml_id != value))
				{
					this.Onadapter_xml_idChanging(value);
					this.SendPropertyChanging();
					this._adapter_xml_id = value;
					this.SendPropertyChanged("adapter_xml_id");
					this.Onadapter_xml_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adapter_id", DbType="Int NOT NULL")]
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
					if (this._adapter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onadapter_idChanging(value);
					this.SendPropertyChanging();
					this._adapter_id = value;
					this.SendPropertyChanged("adapter_id");
					this.Onadapter_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmldocument", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string xmldocument
		{
			get
			{
				return this._xmldocument;
			}
			set
			{
				if ((this._xmldocument != value))
				{
					this.OnxmldocumentChanging(value);
					this.SendPropertyChanging();
					this._xmldocument = value;
					this.SendPropertyChanged("xmldocument");
					this.OnxmldocumentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="adapter_adapter_xml", Storage="_adapter", ThisKey="adapter_id", OtherKey="adapter_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public adapter adapter
		{
			get
			{
				return this._adapter.Entity;
			}
			set
			{
				adapter previousValue = this._adapter.Entity;
				if (((previousValue != value) 
							|| (this._adapter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._adapter.Entity = null;
						previousValue.adapter_xmls.Remove(this);
					}
					this._adapter.Entity = value;
					if ((value != null))
					{
						value.adapter_xmls.Add(this);
						this._adapter_id = value.adapter_id;
					}
					else
					{
						this._adapter_id = default(int);
					}
					this.SendPropertyChanged("adapter");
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ca")]
	public partial class ca : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<ca, Galbemex.Samhandling.Link.LinkBusiness.Classes.ULRootCertificate>
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ca_id;
		
		private string _ca_cn;
		
		private string _ca_cert;
		
		private int _ca_cache_ttl_minutes;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void Onca_idChanging(int value);
        partial void Onca_idChanged();
        partial void Onca_cnChanging(string value);
        partial void Onca_cnChanged();
        partial void Onca_certChanging(string value);
        partial void Onca_certChanged();
        partial void Onca_cache_ttl_minutesChanging(int value);
        partial void Onca_cache_ttl_minutesChanged();
        #endregion

        public ca()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ca_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ca_id
		{
			get
			{
				return this._ca_id;
			}
			set
			{
				if ((this._ca_id != value))
				{
					this.Onca_idChanging(value);
					this.SendPropertyChanging();
					this._ca_id = value;
					this.SendPropertyChanged("ca_id");
					this.Onca_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ca_cn", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ca_cn
		{
			get
			{
				return this._ca_cn;
			}
			set
			{
				if ((this._ca_cn != value))
				{
					this.Onca_cnChanging(value);
					this.SendPropertyChanging();
					this._ca_cn = value;
					this.SendPropertyChanged("ca_cn");
					this.Onca_cnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ca_cert", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ca_cert
		{
			get
			{
				return this._ca_cert;
			}
			set
			{
				if ((this._ca_cert != value))
				{
					this.Onca_certChanging(value);
					this.SendPropertyChanging();
					this._ca_cert = value;
					this.SendPropertyChanged("ca_cert");
					this.Onca_certChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ca_cache_ttl_minutes", DbType="Int NOT NULL")]
		public int ca_cache_ttl_minutes
		{
			get
			{
				return this._ca_cache_ttl_minutes;
			}
			set
			{
				if ((this._ca_cache_ttl_minutes != value))
				{
					this.Onca_cache_ttl_minutesChanging(value);
					this.SendPropertyChanging();
					this._ca_cache_ttl_minutes = value;
					this.SendPropertyChanged("ca_cache_ttl_minutes");
					this.Onca_cache_ttl_minutesChanged();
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

        #region Populate Methods

        public void populateFromUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULRootCertificate ms)
        {
            ca_id = ms.RootCertificateId;
            ca_cn = ms.Cn;
            ca_cert = ms.Cert;
        }

        public void populateToUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULRootCertificate ms)
        {
            ms.IsDefinedRootCertificate = false;
            ms.RootCertificateId = this.ca_id;
            ms.Cn = this.ca_cn;
            ms.Cert = this.ca_cert;
        }

        #endregion
	}
}
