#pragma warning disable 1591

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.scheduled_certificate_change")]
	public class scheduled_certificate_change : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<scheduled_certificate_change, Galbemex.Samhandling.Link.LinkBusiness.Classes.ULCertificateChangeSetting>
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _scheduled_certificate_change_id;
		
		private int _org_id;
		
		private string _certificate_to;
		
		private string _certificate_signing_to;
		
		private string _private_key_to;
		
		private string _private_key_signing_to;
		
		private string _certificate_from;
		
		private string _certificate_signing_from;
		
		private string _private_key_from;
		
		private string _private_key_signing_from;
		
		private System.Nullable<System.DateTime> _scheduled_change;
		
		private System.Nullable<System.DateTime> _performed_change;
		
		private string _org_type;

    public scheduled_certificate_change()
    {
    }

		#region Columns

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_scheduled_certificate_change_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
    public int scheduled_certificate_change_id
    {
      get
      {
        return this._scheduled_certificate_change_id;
      }
      set
      {
        if ((this._scheduled_certificate_change_id != value))
        {
          this.SendPropertyChanging();
          this._scheduled_certificate_change_id = value;
          this.SendPropertyChanged("scheduled_certificate_change_id");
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
					this.SendPropertyChanging();
					this._org_id = value;
					this.SendPropertyChanged("org_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate_to", DbType="NVarChar(MAX)")]
		public string certificate_to
		{
			get
			{
				return this._certificate_to;
			}
			set
			{
				if ((this._certificate_to != value))
				{
					this.SendPropertyChanging();
					this._certificate_to = value;
					this.SendPropertyChanged("certificate_to");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate_signing_to", DbType="NVarChar(MAX)")]
		public string certificate_signing_to
		{
			get
			{
				return this._certificate_signing_to;
			}
			set
			{
				if ((this._certificate_signing_to != value))
				{
					this.SendPropertyChanging();
					this._certificate_signing_to = value;
					this.SendPropertyChanged("certificate_signing_to");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_private_key_to", DbType="NVarChar(MAX)")]
		public string private_key_to
		{
			get
			{
				return this._private_key_to;
			}
			set
			{
				if ((this._private_key_to != value))
				{
					this.SendPropertyChanging();
					this._private_key_to = value;
					this.SendPropertyChanged("private_key_to");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_private_key_signing_to", DbType="NVarChar(MAX)")]
		public string private_key_signing_to
		{
			get
			{
				return this._private_key_signing_to;
			}
			set
			{
				if ((this._private_key_signing_to != value))
				{
					this.SendPropertyChanging();
					this._private_key_signing_to = value;
					this.SendPropertyChanged("private_key_signing_to");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate_from", DbType="NVarChar(MAX)")]
		public string certificate_from
		{
			get
			{
				return this._certificate_from;
			}
			set
			{
				if ((this._certificate_from != value))
				{
					this.SendPropertyChanging();
					this._certificate_from = value;
					this.SendPropertyChanged("certificate_from");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate_signing_from", DbType="NVarChar(MAX)")]
		public string certificate_signing_from
		{
			get
			{
				return this._certificate_signing_from;
			}
			set
			{
				if ((this._certificate_signing_from != value))
				{
					this.SendPropertyChanging();
					this._certificate_signing_from = value;
					this.SendPropertyChanged("certificate_signing_from");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_private_key_from", DbType="NVarChar(MAX)")]
		public string private_key_from
		{
			get
			{
				return this._private_key_from;
			}
			set
			{
				if ((this._private_key_from != value))
				{
					this.SendPropertyChanging();
					this._private_key_from = value;
					this.SendPropertyChanged("private_key_from");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_private_key_signing_from", DbType="NVarChar(MAX)")]
		public string private_key_signing_from
		{
			get
			{
				return this._private_key_signing_from;
			}
			set
			{
				if ((this._private_key_signing_from != value))
				{
					this.SendPropertyChanging();
					this._private_key_signing_from = value;
					this.SendPropertyChanged("private_key_signing_from");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scheduled_change", DbType="DateTime")]
		public System.Nullable<System.DateTime> scheduled_change
		{
			get
			{
				return this._scheduled_change;
			}
			set
			{
				if ((this._scheduled_change != value))
				{
					this.SendPropertyChanging();
					this._scheduled_change = value;
					this.SendPropertyChanged("scheduled_change");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_performed_change", DbType="DateTime")]
		public System.Nullable<System.DateTime> performed_change
		{
			get
			{
				return this._performed_change;
			}
			set
			{
				if ((this._performed_change != value))
				{
					this.SendPropertyChanging();
					this._performed_change = value;
					this.SendPropertyChanged("performed_change");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_type", DbType="NVarChar(64)")]
		public string org_type
		{
			get
			{
				return this._org_type;
			}
			set
			{
				if ((this._org_type != value))
				{
					this.SendPropertyChanging();
					this._org_type = value;
					this.SendPropertyChanged("org_type");
				}
			}
		}
		#endregion
		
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
		
		public void populateFromUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULCertificateChangeSetting ms)
        {
            scheduled_certificate_change_id = ms.Id;
            org_id = ms.OrgId;
            org_type = ms.OrgType;
            performed_change = ms.PerformedChange;
            scheduled_change = ms.ScheduledChange;
            certificate_from = ms.CertificateFrom;
            certificate_to = ms.CertificateTo;
            private_key_from = ms.PrivateKeyFrom;
            private_key_to = ms.PrivateKeyTo;
            certificate_signing_from = ms.CertificateSigningFrom;
            certificate_signing_to = ms.CertificateSigningTo;
            private_key_signing_from = ms.PrivateKeySigningFrom;
            private_key_signing_to = ms.PrivateKeySigningTo;
        }

        public void populateToUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULCertificateChangeSetting ms)
        {
            ms.Id = scheduled_certificate_change_id;
            ms.OrgId = org_id;
            ms.OrgType = org_type;
            ms.PerformedChange = performed_change;
            ms.ScheduledChange = scheduled_change;
            ms.CertificateFrom = certificate_from;
            ms.CertificateTo = certificate_to;
            ms.PrivateKeyFrom = private_key_from;
            ms.PrivateKeyTo = private_key_to;
            ms.CertificateSigningFrom = certificate_signing_from;
            ms.CertificateSigningTo = certificate_signing_to;
            ms.PrivateKeySigningFrom = private_key_signing_from;
            ms.PrivateKeySigningTo = private_key_signing_to;
        }
	}
}
#pragma warning restore 1591
