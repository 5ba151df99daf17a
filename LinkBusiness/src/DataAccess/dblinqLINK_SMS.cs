/*
 * Two LINQ to SQL entity classes map the dbo.integration_sms_airtouch and dbo.integration_sms_psw
 * tables, each holding SMS connection settings (gateways, credentials, receipt, timeout, proxy)
 * for one parent integration_sm row. Every property setter skips unchanged values and raises
 * PropertyChanging before the write and PropertyChanged after it, which is how a DataContext
 * tracks edits. The integration_sm association keeps the foreign key field and the parent's child
 * collection in step. populateFromUL and populateToUL copy the settings one field at a time
 * between an entity and a settings object from the Classes namespace, leaving keys and the parent
 * link alone.
 */
#pragma warning disable 1591

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Entity for one settings row tied to a parent through integration_sms_id. Here
	/// primary_gateway, username and password are NOT NULL columns marked CanBeNull=false, so a
	/// null in any of them is rejected by the database at submit, unlike the nullable columns of
	/// the same names in integration_sms_psw.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.integration_sms_airtouch")]
	public class integration_sms_airtouch : INotifyPropertyChanging, INotifyPropertyChanged, Galbemex.Samhandling.Link.LinkBusiness.DataAccess.IPopulate<Galbemex.Samhandling.Link.LinkBusiness.DataAccess.integration_sms_airtouch, Galbemex.Samhandling.Link.LinkBusiness.Classes.ULSMSProviderSettingsAirtouch>
	{
		/// <summary>
		/// Shared by every setter, so PropertyChanging always carries an empty property name:
		/// listeners learn that a change is coming, not which property. A single static instance
		/// avoids allocating on each set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _integration_sms_airtouch_id;

		private int _integration_sms_id;

		private string _primary_gateway;

		private string _username;

		private string _password;

		private bool _receipt_request_receipt;

		private int _receipt_port;

		private int _timeout_seconds;

		private bool _proxy_use_proxy;

		private string _proxy_host;

		private System.Nullable<int> _proxy_port;

		private string _proxy_username;

		private string _proxy_password;

		/// <summary>
		/// Holds the parent row; HasLoadedOrAssignedValue stays false until the parent is loaded or
		/// assigned, and both setters below branch on it.
		/// </summary>
		private EntityRef<integration_sm> _integration_sm;

		public integration_sms_airtouch()
		{
			// Starts unloaded and unassigned, so integration_sms_id may still be set directly on a
			// new object until the association is touched.
			this._integration_sm = default(EntityRef<integration_sm>);
		}

		/// <summary>
		/// Database identity key; AutoSync.OnInsert reads the generated value back into this field
		/// after an insert, so it holds 0 on a new object until SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_sms_airtouch_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int integration_sms_airtouch_id
		{
			get
			{
				return this._integration_sms_airtouch_id;
			}
			set
			{
				// The inequality test makes assigning the current value a no-op: no events fire
				// and the entity is not marked changed.
				if ((this._integration_sms_airtouch_id != value))
				{
					this.SendPropertyChanging();
					this._integration_sms_airtouch_id = value;
					this.SendPropertyChanged("integration_sms_airtouch_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_sms_id", DbType="Int NOT NULL")]
		public int integration_sms_id
		{
			get
			{
				return this._integration_sms_id;
			}
			set
			{
				if ((this._integration_sms_id != value))
				{
					// Once the parent has been loaded or assigned, changing the raw key throws,
					// because it would disagree with the parent object; change the integration_sm
					// property instead, which writes this field itself. On a fresh object, setting
					// 0 to 5 goes through.
					if (this._integration_sm.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._integration_sms_id = value;
					this.SendPropertyChanged("integration_sms_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primary_gateway", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string primary_gateway
		{
			get
			{
				return this._primary_gateway;
			}
			set
			{
				if ((this._primary_gateway != value))
				{
					this.SendPropertyChanging();
					this._primary_gateway = value;
					this.SendPropertyChanged("primary_gateway");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_username", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string username
		{
			get
			{
				return this._username;
			}
			set
			{
				if ((this._username != value))
				{
					this.SendPropertyChanging();
					this._username = value;
					this.SendPropertyChanged("username");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string password
		{
			get
			{
				return this._password;
			}
			set
			{
				if ((this._password != value))
				{
					this.SendPropertyChanging();
					this._password = value;
					this.SendPropertyChanged("password");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_request_receipt", DbType="Bit NOT NULL")]
		public bool receipt_request_receipt
		{
			get
			{
				return this._receipt_request_receipt;
			}
			set
			{
				if ((this._receipt_request_receipt != value))
				{
					this.SendPropertyChanging();
					this._receipt_request_receipt = value;
					this.SendPropertyChanged("receipt_request_receipt");
				}
			}
		}

		/// <summary>
		/// No range check on receipt_port or timeout_seconds: any int, including 0 or a negative
		/// value, is stored and sent as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_port", DbType="Int NOT NULL")]
		public int receipt_port
		{
			get
			{
				return this._receipt_port;
			}
			set
			{
				if ((this._receipt_port != value))
				{
					this.SendPropertyChanging();
					this._receipt_port = value;
					this.SendPropertyChanged("receipt_port");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_timeout_seconds", DbType="Int NOT NULL")]
		public int timeout_seconds
		{
			get
			{
				return this._timeout_seconds;
			}
			set
			{
				if ((this._timeout_seconds != value))
				{
					this.SendPropertyChanging();
					this._timeout_seconds = value;
					this.SendPropertyChanged("timeout_seconds");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_use_proxy", DbType="Bit NOT NULL")]
		public bool proxy_use_proxy
		{
			get
			{
				return this._proxy_use_proxy;
			}
			set
			{
				if ((this._proxy_use_proxy != value))
				{
					this.SendPropertyChanging();
					this._proxy_use_proxy = value;
					this.SendPropertyChanged("proxy_use_proxy");
				}
			}
		}

		/// <summary>
		/// The proxy columns are nullable while proxy_use_proxy is a separate NOT NULL bit; nothing
		/// here ties them together, so use_proxy can be true with a null host or port.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_host", DbType="NVarChar(255)")]
		public string proxy_host
		{
			get
			{
				return this._proxy_host;
			}
			set
			{
				if ((this._proxy_host != value))
				{
					this.SendPropertyChanging();
					this._proxy_host = value;
					this.SendPropertyChanged("proxy_host");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_port", DbType="Int")]
		public System.Nullable<int> proxy_port
		{
			get
			{
				return this._proxy_port;
			}
			set
			{
				// Lifted comparison on Nullable<int>: null against null counts as equal and raises
				// nothing, while null against 8080 counts as a change.
				if ((this._proxy_port != value))
				{
					this.SendPropertyChanging();
					this._proxy_port = value;
					this.SendPropertyChanged("proxy_port");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_username", DbType="NVarChar(255)")]
		public string proxy_username
		{
			get
			{
				return this._proxy_username;
			}
			set
			{
				if ((this._proxy_username != value))
				{
					this.SendPropertyChanging();
					this._proxy_username = value;
					this.SendPropertyChanged("proxy_username");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_password", DbType="NVarChar(255)")]
		public string proxy_password
		{
			get
			{
				return this._proxy_password;
			}
			set
			{
				if ((this._proxy_password != value))
				{
					this.SendPropertyChanging();
					this._proxy_password = value;
					this.SendPropertyChanged("proxy_password");
				}
			}
		}

		/// <summary>
		/// DeleteOnNull=true makes the DataContext delete this row on submit when its parent
		/// reference is set to null, rather than leaving a row with no parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_sm_integration_sms_airtouch", Storage="_integration_sm", ThisKey="integration_sms_id", OtherKey="integration_sms_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public integration_sm integration_sm
		{
			get
			{
				return this._integration_sm.Entity;
			}
			set
			{
				integration_sm previousValue = this._integration_sm.Entity;
				// The second test lets the first assignment go through even when it matches the
				// current Entity, for example null on a new object, so the reference becomes
				// marked as assigned.
				if (((previousValue != value) 
							|| (this._integration_sm.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove, so any call back into this setter from
						// the parent's collection sees null equal to null with the reference
						// already assigned and returns without work, which avoids recursion.
						this._integration_sm.Entity = null;
						previousValue.integration_sms_airtouches.Remove(this);
					}
					this._integration_sm.Entity = value;
					if ((value != null))
					{
						value.integration_sms_airtouches.Add(this);
						// The foreign key is copied from the new parent so the column written at
						// submit matches the object link.
						this._integration_sms_id = value.integration_sms_id;
					}
					else
					{
						// With no parent, the key falls back to 0; with DeleteOnNull the row is
						// then deleted at submit.
						this._integration_sms_id = default(int);
					}
					this.SendPropertyChanged("integration_sm");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			// No subscribers means no event; the null check avoids a NullReferenceException when
			// no DataContext or binding listens.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, each changed event gets fresh args naming the
				// property, e.g. "proxy_port".
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Writes through the public setters, so each value that differs raises change events and
		/// is tracked for submit, while equal values are skipped. ms must not be null. Neither the
		/// ids nor the parent link are touched, so a new row still needs integration_sm or
		/// integration_sms_id set before insert.
		/// </summary>
		public void populateFromUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULSMSProviderSettingsAirtouch ms)
		{
			primary_gateway = ms.PrimaryGateway;
			username = ms.Username;
			password = ms.Password;
			receipt_request_receipt = ms.RequestReceipt;
			receipt_port = ms.ReceiptPort;
			timeout_seconds = ms.ConnectTimeoutSeconds;
			proxy_use_proxy = ms.UseProxy;
			proxy_host = ms.ProxyHost;
			proxy_port = ms.ProxyPort;
			proxy_username = ms.ProxyUsername;
			proxy_password = ms.ProxyPassword;
		}
		
		/// <summary>
		/// Reverse copy into ms; it reads fields only, so it raises no events on this entity and
		/// leaves its tracked state as it was.
		/// </summary>
		public void populateToUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULSMSProviderSettingsAirtouch ms)
		{
			ms.PrimaryGateway = primary_gateway;
			ms.Username = username;
			ms.Password = password;
			ms.RequestReceipt = receipt_request_receipt;
			ms.ReceiptPort = receipt_port;
			ms.ConnectTimeoutSeconds = timeout_seconds;
			ms.UseProxy = proxy_use_proxy;
			ms.ProxyHost = proxy_host;
			ms.ProxyPort = proxy_port;
			ms.ProxyUsername = proxy_username;
			ms.ProxyPassword = proxy_password;
		}
	}

	/// <summary>
	/// Same layout as integration_sms_airtouch plus secondary_gateway. Here primary_gateway,
	/// username and password are nullable NVarChar(255) columns without CanBeNull=false, so a null
	/// is accepted and stored.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.integration_sms_psw")]
	public class integration_sms_psw : INotifyPropertyChanging, INotifyPropertyChanged, Galbemex.Samhandling.Link.LinkBusiness.DataAccess.IPopulate<Galbemex.Samhandling.Link.LinkBusiness.DataAccess.integration_sms_psw, Galbemex.Samhandling.Link.LinkBusiness.Classes.ULSMSProviderSettingsPsWinCom>
	{
		/// <summary>
		/// Same empty-name PropertyChanging args as in the other class, one instance shared by all
		/// setters of this type.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _integration_sms_psw_id;

		private int _integration_sms_id;

		private string _primary_gateway;

		private string _secondary_gateway;

		private string _username;

		private string _password;

		private bool _receipt_request_receipt;

		private int _receipt_port;

		private int _timeout_seconds;

		private bool _proxy_use_proxy;

		private string _proxy_host;

		private System.Nullable<int> _proxy_port;

		private string _proxy_username;

		private string _proxy_password;

		private EntityRef<integration_sm> _integration_sm;

		public integration_sms_psw()
		{
			// Unassigned at start so integration_sms_id can be set directly before the parent is
			// attached.
			this._integration_sm = default(EntityRef<integration_sm>);
		}

		/// <summary>
		/// Identity primary key, filled from the database after insert because of
		/// AutoSync.OnInsert; 0 before that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_sms_psw_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int integration_sms_psw_id
		{
			get
			{
				return this._integration_sms_psw_id;
			}
			set
			{
				if ((this._integration_sms_psw_id != value))
				{
					this.SendPropertyChanging();
					this._integration_sms_psw_id = value;
					this.SendPropertyChanged("integration_sms_psw_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_sms_id", DbType="Int NOT NULL")]
		public int integration_sms_id
		{
			get
			{
				return this._integration_sms_id;
			}
			set
			{
				if ((this._integration_sms_id != value))
				{
					// Same guard as the other class: the raw key is locked once the parent
					// reference has been loaded or assigned.
					if (this._integration_sm.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._integration_sms_id = value;
					this.SendPropertyChanged("integration_sms_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primary_gateway", DbType="NVarChar(255)")]
		public string primary_gateway
		{
			get
			{
				return this._primary_gateway;
			}
			set
			{
				if ((this._primary_gateway != value))
				{
					this.SendPropertyChanging();
					this._primary_gateway = value;
					this.SendPropertyChanged("primary_gateway");
				}
			}
		}

		/// <summary>
		/// Optional second gateway, present only in this table; both gateway columns may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_secondary_gateway", DbType="NVarChar(255)")]
		public string secondary_gateway
		{
			get
			{
				return this._secondary_gateway;
			}
			set
			{
				if ((this._secondary_gateway != value))
				{
					this.SendPropertyChanging();
					this._secondary_gateway = value;
					this.SendPropertyChanged("secondary_gateway");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_username", DbType="NVarChar(255)")]
		public string username
		{
			get
			{
				return this._username;
			}
			set
			{
				if ((this._username != value))
				{
					this.SendPropertyChanging();
					this._username = value;
					this.SendPropertyChanged("username");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="NVarChar(255)")]
		public string password
		{
			get
			{
				return this._password;
			}
			set
			{
				if ((this._password != value))
				{
					this.SendPropertyChanging();
					this._password = value;
					this.SendPropertyChanged("password");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_request_receipt", DbType="Bit NOT NULL")]
		public bool receipt_request_receipt
		{
			get
			{
				return this._receipt_request_receipt;
			}
			set
			{
				if ((this._receipt_request_receipt != value))
				{
					this.SendPropertyChanging();
					this._receipt_request_receipt = value;
					this.SendPropertyChanged("receipt_request_receipt");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receipt_port", DbType="Int NOT NULL")]
		public int receipt_port
		{
			get
			{
				return this._receipt_port;
			}
			set
			{
				if ((this._receipt_port != value))
				{
					this.SendPropertyChanging();
					this._receipt_port = value;
					this.SendPropertyChanged("receipt_port");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_timeout_seconds", DbType="Int NOT NULL")]
		public int timeout_seconds
		{
			get
			{
				return this._timeout_seconds;
			}
			set
			{
				if ((this._timeout_seconds != value))
				{
					this.SendPropertyChanging();
					this._timeout_seconds = value;
					this.SendPropertyChanged("timeout_seconds");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_use_proxy", DbType="Bit NOT NULL")]
		public bool proxy_use_proxy
		{
			get
			{
				return this._proxy_use_proxy;
			}
			set
			{
				if ((this._proxy_use_proxy != value))
				{
					this.SendPropertyChanging();
					this._proxy_use_proxy = value;
					this.SendPropertyChanged("proxy_use_proxy");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_host", DbType="NVarChar(255)")]
		public string proxy_host
		{
			get
			{
				return this._proxy_host;
			}
			set
			{
				if ((this._proxy_host != value))
				{
					this.SendPropertyChanging();
					this._proxy_host = value;
					this.SendPropertyChanged("proxy_host");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_port", DbType="Int")]
		public System.Nullable<int> proxy_port
		{
			get
			{
				return this._proxy_port;
			}
			set
			{
				// Nullable comparison as above: only a real difference between null and a number,
				// or between two numbers, raises events.
				if ((this._proxy_port != value))
				{
					this.SendPropertyChanging();
					this._proxy_port = value;
					this.SendPropertyChanged("proxy_port");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_username", DbType="NVarChar(255)")]
		public string proxy_username
		{
			get
			{
				return this._proxy_username;
			}
			set
			{
				if ((this._proxy_username != value))
				{
					this.SendPropertyChanging();
					this._proxy_username = value;
					this.SendPropertyChanged("proxy_username");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_password", DbType="NVarChar(255)")]
		public string proxy_password
		{
			get
			{
				return this._proxy_password;
			}
			set
			{
				if ((this._proxy_password != value))
				{
					this.SendPropertyChanging();
					this._proxy_password = value;
					this.SendPropertyChanged("proxy_password");
				}
			}
		}

		/// <summary>
		/// Same association pattern but maintained through the parent's integration_sms_psws
		/// collection, so one parent row can hold children of both settings types in separate
		/// collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_sm_integration_sms_psw", Storage="_integration_sm", ThisKey="integration_sms_id", OtherKey="integration_sms_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public integration_sm integration_sm
		{
			get
			{
				return this._integration_sm.Entity;
			}
			set
			{
				integration_sm previousValue = this._integration_sm.Entity;
				// True on a real change or on the first assignment, so assigning the current
				// parent to a never-touched reference still registers it.
				if (((previousValue != value) 
							|| (this._integration_sm.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before removal from the old parent's collection so a call back
						// into this setter finds nothing left to do.
						this._integration_sm.Entity = null;
						previousValue.integration_sms_psws.Remove(this);
					}
					this._integration_sm.Entity = value;
					if ((value != null))
					{
						value.integration_sms_psws.Add(this);
						// Key follows the new parent, keeping integration_sms_id and the object
						// link in agreement for submit.
						this._integration_sms_id = value.integration_sms_id;
					}
					else
					{
						// Detached rows get key 0 and, through DeleteOnNull, are deleted when
						// changes are submitted.
						this._integration_sms_id = default(int);
					}
					this.SendPropertyChanged("integration_sm");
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
		/// Same copy as the other class plus SecondaryGateway; values go through the setters so
		/// only fields that differ are marked changed. Keys and the parent link are left for the
		/// caller to set.
		/// </summary>
		public void populateFromUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULSMSProviderSettingsPsWinCom ms)
		{
			primary_gateway = ms.PrimaryGateway;
			secondary_gateway = ms.SecondaryGateway;
			username = ms.Username;
			password = ms.Password;
			receipt_request_receipt = ms.RequestReceipt;
			receipt_port = ms.ReceiptPort;
			timeout_seconds = ms.ConnectTimeoutSeconds;
			proxy_use_proxy = ms.UseProxy;
			proxy_host = ms.ProxyHost;
			proxy_port = ms.ProxyPort;
			proxy_username = ms.ProxyUsername;
			proxy_password = ms.ProxyPassword;
		}
		
		/// <summary>
		/// Fills ms from this row including SecondaryGateway; nullable string columns reach ms as
		/// null when the database held NULL.
		/// </summary>
		public void populateToUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULSMSProviderSettingsPsWinCom ms)
		{
			ms.PrimaryGateway = primary_gateway;
			ms.SecondaryGateway = secondary_gateway;
			ms.Username = username;
			ms.Password = password;
			ms.RequestReceipt = receipt_request_receipt;
			ms.ReceiptPort = receipt_port;
			ms.ConnectTimeoutSeconds = timeout_seconds;
			ms.UseProxy = proxy_use_proxy;
			ms.ProxyHost = proxy_host;
			ms.ProxyPort = proxy_port;
			ms.ProxyUsername = proxy_username;
			ms.ProxyPassword = proxy_password;
		}
	}
}
#pragma warning restore 1591
