/*
 * Maps one row of dbo.integration_sms_smslink, which holds the host, port, credentials, timeout
 * and optional proxy settings of an SMS link, to an object, and ties it to its parent
 * integration_sm row through integration_sms_id. Each column property raises PropertyChanging
 * before the write and PropertyChanged after it, and only when the value really changes, so change
 * tracking sees only real edits. The integration_sm property keeps the parent reference, the
 * parent's integration_sms_smslinks collection and the foreign key in step. populateFromUL and
 * populateToUL copy the ten setting columns to and from an SMSLinkSettings object, without
 * touching either key.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.integration_sms_smslink")]
	public partial class integration_sms_smslink : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<integration_sms_smslink, Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSLinkSettings>
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging event of every row, so no allocation
		/// is made per change, but listeners cannot tell from it which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _integration_sms_smslink_id;
		
		private int _integration_sms_id;
		
		private string _host;
		
		private int _port;
		
		private string _username;
		
		private string _password;
		
		private int _timeout_seconds;
		
		private bool _proxy_use_proxy;
		
		private string _proxy_host;
		
		private System.Nullable<int> _proxy_port;
		
		private string _proxy_username;
		
		private string _proxy_password;
		
		/// <summary>
		/// Holds the parent row; the default value has neither loaded nor been assigned an entity,
		/// which the integration_sms_id setter and the integration_sm setter both test.
		/// </summary>
		private EntityRef<integration_sm> _integration_sm;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks with no body are dropped by the C# compiler along with every call to them,
		/// so defining one in another part of the class is the only way to act on a change.
		/// </summary>
		partial void OnCreated();
		partial void Onintegration_sms_smslink_idChanging(int value);
		partial void Onintegration_sms_smslink_idChanged();
		partial void Onintegration_sms_idChanging(int value);
		partial void Onintegration_sms_idChanged();
		partial void OnhostChanging(string value);
		partial void OnhostChanged();
		partial void OnportChanging(int value);
		partial void OnportChanged();
		partial void OnusernameChanging(string value);
		partial void OnusernameChanged();
		partial void OnpasswordChanging(string value);
		partial void OnpasswordChanged();
		partial void Ontimeout_secondsChanging(int value);
		partial void Ontimeout_secondsChanged();
		partial void Onproxy_use_proxyChanging(bool value);
		partial void Onproxy_use_proxyChanged();
		partial void Onproxy_hostChanging(string value);
		partial void Onproxy_hostChanged();
		partial void Onproxy_portChanging(System.Nullable<int> value);
		partial void Onproxy_portChanged();
		partial void Onproxy_usernameChanging(string value);
		partial void Onproxy_usernameChanged();
		partial void Onproxy_passwordChanging(string value);
		partial void Onproxy_passwordChanged();
		#endregion
		
		public integration_sms_smslink()
		{
			this._integration_sm = default(EntityRef<integration_sm>);
			OnCreated();
		}
		
		/// <summary>
		/// The database fills this identity key, and AutoSync.OnInsert reads the new value back
		/// into the object after the insert, so it stays 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_sms_smslink_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int integration_sms_smslink_id
		{
			get
			{
				return this._integration_sms_smslink_id;
			}
			set
			{
				// Setter order: the Changing hook, then PropertyChanging while the old value is
				// still stored, then the write, then PropertyChanged and the Changed hook;
				// assigning the current value does nothing.
				if ((this._integration_sms_smslink_id != value))
				{
					this.Onintegration_sms_smslink_idChanging(value);
					this.SendPropertyChanging();
					this._integration_sms_smslink_id = value;
					this.SendPropertyChanged("integration_sms_smslink_id");
					this.Onintegration_sms_smslink_idChanged();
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
					// Once the parent entity has been loaded or assigned, the key may no longer be
					// set directly and this throws ForeignKeyReferenceAlreadyHasValueException;
					// change the parent through integration_sm instead, which updates the key
					// itself.
					if (this._integration_sm.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onintegration_sms_idChanging(value);
					this.SendPropertyChanging();
					this._integration_sms_id = value;
					this.SendPropertyChanged("integration_sms_id");
					this.Onintegration_sms_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_host", DbType="NVarChar(255)")]
		public string host
		{
			get
			{
				return this._host;
			}
			set
			{
				// For strings != compares contents, so assigning an equal but separate string
				// raises no events and marks nothing as changed.
				if ((this._host != value))
				{
					this.OnhostChanging(value);
					this.SendPropertyChanging();
					this._host = value;
					this.SendPropertyChanged("host");
					this.OnhostChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_port", DbType="Int NOT NULL")]
		public int port
		{
			get
			{
				return this._port;
			}
			set
			{
				if ((this._port != value))
				{
					this.OnportChanging(value);
					this.SendPropertyChanging();
					this._port = value;
					this.SendPropertyChanged("port");
					this.OnportChanged();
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
					this.OnusernameChanging(value);
					this.SendPropertyChanging();
					this._username = value;
					this.SendPropertyChanged("username");
					this.OnusernameChanged();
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
					this.OnpasswordChanging(value);
					this.SendPropertyChanging();
					this._password = value;
					this.SendPropertyChanged("password");
					this.OnpasswordChanged();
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
					this.Ontimeout_secondsChanging(value);
					this.SendPropertyChanging();
					this._timeout_seconds = value;
					this.SendPropertyChanged("timeout_seconds");
					this.Ontimeout_secondsChanged();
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
					this.Onproxy_use_proxyChanging(value);
					this.SendPropertyChanging();
					this._proxy_use_proxy = value;
					this.SendPropertyChanged("proxy_use_proxy");
					this.Onproxy_use_proxyChanged();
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
					this.Onproxy_hostChanging(value);
					this.SendPropertyChanging();
					this._proxy_host = value;
					this.SendPropertyChanged("proxy_host");
					this.Onproxy_hostChanged();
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
				// Lifted comparison on the nullable: null against null counts as equal and skips
				// the update, while null against 8080 counts as a change.
				if ((this._proxy_port != value))
				{
					this.Onproxy_portChanging(value);
					this.SendPropertyChanging();
					this._proxy_port = value;
					this.SendPropertyChanged("proxy_port");
					this.Onproxy_portChanged();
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
					this.Onproxy_usernameChanging(value);
					this.SendPropertyChanging();
					this._proxy_username = value;
					this.SendPropertyChanged("proxy_username");
					this.Onproxy_usernameChanged();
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
					this.Onproxy_passwordChanging(value);
					this.SendPropertyChanging();
					this._proxy_password = value;
					this.SendPropertyChanged("proxy_password");
					this.Onproxy_passwordChanged();
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull set, setting integration_sm to null makes LINQ to SQL delete this row
		/// on submit rather than leave it without a parent; the CASCADE rule deletes these rows in
		/// the database when their parent row is deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_sm_integration_sms_smslink", Storage="_integration_sm", ThisKey="integration_sms_id", OtherKey="integration_sms_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public integration_sm integration_sm
		{
			get
			{
				return this._integration_sm.Entity;
			}
			set
			{
				integration_sm previousValue = this._integration_sm.Entity;
				// The second test lets the very first assignment run even when the value equals
				// the current one, for example null onto an unloaded reference, so the reference
				// counts as assigned afterwards.
				if (((previousValue != value) 
							|| (this._integration_sm.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row leaves the old parent's
						// collection, so at that moment the row no longer points to the old
						// parent.
						this._integration_sm.Entity = null;
						previousValue.integration_sms_smslinks.Remove(this);
					}
					this._integration_sm.Entity = value;
					if ((value != null))
					{
						value.integration_sms_smslinks.Add(this);
						// The backing field is written directly because the integration_sms_id
						// setter would throw now that a parent is assigned; no change event is
						// raised for integration_sms_id, only for integration_sm.
						this._integration_sms_id = value.integration_sms_id;
					}
					else
					{
						// With no parent the key falls back to 0.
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
				// Raised with the shared empty-name arguments, before the field changes.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new arguments object carries the name of the property that just changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Writes through the property setters, so only fields whose values differ raise events and
		/// are tracked for the next update; the keys and parent link stay as they are, and a null
		/// ms fails on the first line.
		/// </summary>
		public void populateFromUL(Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSLinkSettings ms)
		{
			host = ms.Host;
			port = ms.Port;
			username = ms.Username;
			password = ms.Password;
			timeout_seconds = ms.TimeoutSeconds;
			proxy_use_proxy = ms.UseProxy;
			proxy_host = ms.ProxyHost;
			proxy_port = ms.ProxyPort;
			proxy_username = ms.ProxyUsername;
			proxy_password = ms.ProxyPassword;
		}

		/// <summary>
		/// Reverse copy of the same ten columns onto ms; neither key is copied, so ms does not say
		/// which row it came from.
		/// </summary>
		public void populateToUL(Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSLinkSettings ms)
		{
			ms.Host = host;
			ms.Port = port;
			ms.Username = username;
			ms.Password = password;
			ms.TimeoutSeconds = timeout_seconds;
			ms.UseProxy = proxy_use_proxy;
			ms.ProxyHost = proxy_host;
			ms.ProxyPort = proxy_port;
			ms.ProxyUsername = proxy_username;
			ms.ProxyPassword = proxy_password;
		}
	}
}
#pragma warning restore 1591
