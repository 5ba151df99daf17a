/*
 * LINQ to SQL entity classes for four tables: key/value rows attached to a log, a provider name,
 * queued SMS messages, and the single SMS link settings row. Every mapped setter compares the new
 * value with the stored one, then raises PropertyChanging before writing and PropertyChanged
 * after, so a change-tracking context can record the edit. The provider, queue and settings
 * classes also carry static converters that copy fields between these rows and the business
 * classes SMSMessage and SMSLinkSettings. The log data class keeps its raw foreign key log_id and
 * its EntityRef to the parent log in step, and updates the parent's child collection in the same
 * setter.
 */
namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSDA {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
	
	
	
	/// <summary>
	/// One key/value row of dbo.xSMS_log_data, which may belong to a parent xSMS_log through
	/// log_id.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xSMS_log_data")]
	public class xSMS_log_data : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// event, so listeners learn that some property is about to change but not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _log_data_id;
		
		private string _log_data_key;
		
		private string _log_data_value;
		
		private System.Nullable<int> _log_id;
		
		/// <summary>
		/// Holds the parent log object; log_id is the column value that must match it, and the
		/// log_id setter checks this reference before allowing a direct key change.
		/// </summary>
		private EntityRef<xSMS_log> _xSMS_log;
		
		
		
		
		
		#region Extensibility Method Definitions
		#endregion
		
		public xSMS_log_data() {
			// default(EntityRef) is neither loaded nor assigned, so HasLoadedOrAssignedValue stays
			// false until the xSMS_log property is set or the parent is loaded.
			this._xSMS_log = default(EntityRef<xSMS_log>);
		}
		
		/// <summary>
		/// Identity primary key: the database generates it on insert and AutoSync.OnInsert copies
		/// the generated value back into this object after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_log_data_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int log_data_id {
			get {
				return this._log_data_id;
			}
			set {
				// Assigning the value already held raises no events, so the tracker sees no
				// change.
				if ((this._log_data_id != value)) {
                    this.SendPropertyChanging();
                    this._log_data_id = value;
                    this.SendPropertyChanged("log_data_id");
				}
			}
		}
		
		/// <summary>
		/// Marked NOT NULL with CanBeNull=false; the string != test compares text, so assigning an
		/// equal string from another source raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_log_data_key", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string log_data_key {
			get {
				return this._log_data_key;
			}
			set {
				if ((this._log_data_key != value)) {
					this.SendPropertyChanging();
					this._log_data_key = value;
					this.SendPropertyChanged("log_data_key");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_log_data_value", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string log_data_value {
			get {
				return this._log_data_value;
			}
			set {
				if ((this._log_data_value != value)) {
                    this.SendPropertyChanging();
					this._log_data_value = value;
					this.SendPropertyChanged("log_data_value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_log_id", DbType="Int")]
		public System.Nullable<int> log_id {
			get {
				return this._log_id;
			}
			set {
				// Nullable comparison: null against 5 counts as different, and null against null
				// counts as equal.
				if ((this._log_id != value)) {
                    // Once the parent object is loaded or assigned, the key cannot be changed on
                    // its own, because the key and the referenced object would then disagree;
                    // change the parent through the xSMS_log property instead.
                    if (this._xSMS_log.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
					this._log_id = value;
					this.SendPropertyChanged("log_id");
				}
			}
		}
		
		/// <summary>
		/// Association on log_id at both ends, with this side holding the foreign key; the mapping
		/// records a CASCADE delete rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xSMS_log_xSMS_log_data", Storage="_xSMS_log", ThisKey="log_id", OtherKey="log_id", IsForeignKey=true, DeleteRule="CASCADE")]
		public xSMS_log xSMS_log {
			get {
				return this._xSMS_log.Entity;
			}
			set {
				xSMS_log previousValue = this._xSMS_log.Entity;
				// The second condition lets the first assignment run even when the value equals
				// the current Entity, for example setting null on a never-loaded reference still
				// marks it assigned and clears log_id.
				if (((previousValue != value) 
							|| (this._xSMS_log.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before the row is removed from the old parent's
						// collection; if that removal calls back into this setter with null, the
						// setter then finds null already assigned and does nothing.
						this._xSMS_log.Entity = null;
						previousValue.xSMS_log_datas.Remove(this);
					}
					this._xSMS_log.Entity = value;
					if ((value != null)) {
						// Adds this row to the new parent's children and copies the parent's key
						// straight into the field; going through the log_id setter would throw
						// here, because the reference now counts as assigned.
						value.xSMS_log_datas.Add(this);
						this._log_id = value.log_id;
					}
					else {
						// Detaching from a parent also clears the key, so a row with no parent has
						// a null log_id.
						this._log_id = default(Nullable<int>);
					}
					// Only "xSMS_log" is reported as changed, although log_id was rewritten as
					// well.
					this.SendPropertyChanged("xSMS_log");
                }
				
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by each setter before the field is written, using the shared empty-name
		/// arguments.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is written; a new argument object carrying the property name is
		/// created for each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// One row of dbo.xSMS_provider, holding a provider id and name.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xSMS_provider")]
	public class xSMS_provider : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _provider_id;
		
		private string _provider_name;
		
		
		
		
		
		#region Extensibility Method Definitions
		#endregion

        /// <summary>
        /// Transfers the specified name of the provider into the spedified DAL object.
        /// </summary>
        /// <param name="providerName">Name of the provider.</param>
        /// <param name="rh">The DAL object.</param>
        public static void ToDAL(string providerName, xSMS_provider rh)
        {
            // Rejects a null name or target row with a general Exception before anything is
            // copied.
            if (providerName == null || rh == null)
            {
                throw new Exception("Input parameter providerName or rh was null in data access to business class transform.");
            }

            // The id is always set to 1, so every converted provider addresses the same
            // primary-key row.
            rh.provider_id = 1; // only one provider to use 
            // The name is stored lowercased using the current culture, so for example "SMSLink" is
            // stored as "smslink".
            rh.provider_name = providerName.ToLower();
        }

		
		public xSMS_provider() {
		}
		
		/// <summary>
		/// Primary key that the database does not generate, so the caller must set it; ToDAL always
		/// sets it to 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_provider_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int provider_id {
			get {
				return this._provider_id;
			}
			set {
				if ((this._provider_id != value)) {
                    this.SendPropertyChanging();
                    this._provider_id = value;
                    this.SendPropertyChanged("provider_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_provider_name", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string provider_name {
			get {
				return this._provider_name;
			}
			set {
				if ((this._provider_name != value)) {
					this.SendPropertyChanging();
					this._provider_name = value;
					this.SendPropertyChanged("provider_name");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field changes, using the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// One queued SMS in dbo.xSMS_queue, with sender, recipient, text, an optional send time, an
	/// insert time and an owner identifier string.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xSMS_queue")]
    public class xSMS_queue : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _queue_id;

        private string _sender;

        private string _recipient;
        
        private string _message;
        
        private System.Nullable<System.DateTime> _send_time;
        
        private System.DateTime _insert_time;
        
        private string _owner_guid;
        
        
        
        
        
        #region Extensibility Method Definitions
        #endregion

        /// <summary>
        /// Transfers the specified sMS message in lh into the Data access layer.
        /// </summary>
        /// <param name="lh">The business logic SMS message.</param>
        /// <param name="rh">The DAL SMS queue.</param>
        public static void ToDL(SMSMessage lh, xSMS_queue rh)
        {
            rh.sender = lh.Sender;
            rh.recipient = lh.Recipient;
            rh.message = lh.Message;
            rh.send_time = lh.SendTime;
            rh.owner_guid = lh.OwnerGuid;
        }

        /// <summary>
        /// Transfers the specified xSMS_queue into the Business logic layer.
        /// </summary>
        /// <param name="lh">The LH.</param>
        /// <param name="rh">The RH.</param>
        public static void ToBL(xSMS_queue lh, SMSMessage rh)
        {
            rh.QueueId = lh.queue_id;
            rh.Sender = lh.sender;
            rh.Recipient = lh.recipient;
            rh.Message = lh.message;
            rh.SendTime = lh.send_time;
            rh.QueueInsertTime = lh.insert_time;
            rh.OwnerGuid = lh.owner_guid;
        }

        public xSMS_queue()
        {
        }
		
		/// <summary>
		/// Identity primary key, filled by the database on insert and copied back through
		/// AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_queue_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int queue_id {
			get {
				return this._queue_id;
			}
			set {
				if ((this._queue_id != value)) {
                    this.SendPropertyChanging();
					this._queue_id = value;
					this.SendPropertyChanged("queue_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sender", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string sender {
			get {
				return this._sender;
			}
			set {
				if ((this._sender != value)) {
                    this.SendPropertyChanging();
                    this._sender = value;
                    this.SendPropertyChanged("sender");
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recipient", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string recipient {
			get {
				return this._recipient;
			}
			set {
				if ((this._recipient != value)) {
                    this.SendPropertyChanging();
					this._recipient = value;
					this.SendPropertyChanged("recipient");
				}
			}
		}
        
        /// <summary>
        /// VarChar(MAX), so message text is not limited to the 255 characters allowed in the other
        /// text columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message", DbType="VarChar(MAX) NOT NULL", CanBeNull=false)]
        public string message
        {
            get
            {
                return this._message;
            }
            set
            {
                if ((this._message != value))
                {
                    this.SendPropertyChanging();
                    this._message = value;
                    this.SendPropertyChanged("message");
                }
            }
        }
        
        /// <summary>
        /// Nullable column; both converters pass a null send time through unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_send_time", DbType="DateTime")]
        public System.Nullable<System.DateTime> send_time
        {
			get {
				return this._send_time;
			}
			set {
				if ((this._send_time != value)) {
                    this.SendPropertyChanging();
					this._send_time = value;
					this.SendPropertyChanged("send_time");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable DateTime; ToDL never sets it, so its value comes from whoever creates the
		/// row before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_insert_time", DbType="DateTime NOT NULL")]
		public System.DateTime insert_time {
			get {
				return this._insert_time;
			}
			set {
				if ((this._insert_time != value)) {
                    this.SendPropertyChanging();
					this._insert_time = value;
					this.SendPropertyChanged("insert_time");
				}
			}
		}
		
		/// <summary>
		/// Owner identifier kept as text rather than as a Guid type, and passed through both
		/// converters unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_owner_guid", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string owner_guid {
			get {
				return this._owner_guid;
			}
			set {
				if ((this._owner_guid != value)) {
                    this.SendPropertyChanging();
					this._owner_guid = value;
					this.SendPropertyChanged("owner_guid");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field changes, with the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// The SMS link connection settings row in dbo.xSMS_smslink_setting: host, port, credentials,
	/// timeout and optional proxy details.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xSMS_smslink_setting")]
	public class xSMS_smslink_setting : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _smslink_setting_id;
		
		private string _host;
		
		private int _port;
		
		private string _username;
		
		private string _password;
		
		private int _timeout_seconds;
		
		private bool _use_proxy;
		
		private string _proxy_host;
		
		private System.Nullable<int> _proxy_port;
		
		private string _proxy_username;
		
		private string _proxy_password;

        #region Extensibility Method Definitions

        /// <summary>
        /// Transfers the specified sMS link settings in lh into the Data access layer.
        /// </summary>
        /// <param name="lh">The business logic SMS message.</param>
        /// <param name="rh">The DAL SMS message.</param>
        public static void ToDAL(SMSLinkSettings lh, xSMS_smslink_setting rh)
        {
            if (lh == null || rh == null)
            {
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
            }

            // The key is fixed at 1, so saving settings always targets the same single row of the
            // table.
            rh.smslink_setting_id = 1; // only one record in this table; 
            rh.host = lh.Host;
            rh.port = lh.Port;
            rh.username = lh.Username;
            rh.password = lh.Password;
            // Proxy fields are copied whatever use_proxy holds; turning the proxy off does not
            // clear the stored proxy host, port or credentials.
            rh.use_proxy = lh.UseProxy;
            rh.proxy_host = lh.ProxyHost;
            rh.proxy_port = lh.ProxyPort;
            rh.proxy_username = lh.ProxyUsername;
            rh.proxy_password = lh.ProxyPassword;
            rh.timeout_seconds = lh.TimeoutSeconds;
        }

        /// <summary>
        /// Transfers the specified xSMS_smslink_setting into the Business logic layer.
        /// </summary>
        /// <param name="lh">The LH.</param>
        /// <param name="rh">The RH.</param>
        public static void ToBL(xSMS_smslink_setting lh, SMSLinkSettings rh)
        {
            if (rh == null || lh == null)
            {
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
            }

            rh.Host = lh.host;
            rh.Port =  lh.port;
            rh.Username = lh.username;
            rh.Password = lh.password;
            rh.UseProxy = lh.use_proxy;
            rh.ProxyHost = lh.proxy_host;
            rh.ProxyPort = lh.proxy_port;
            rh.ProxyUsername = lh.proxy_username;
            rh.ProxyPassword = lh.proxy_password;
            rh.TimeoutSeconds = lh.timeout_seconds;
        }

		#endregion
		
		public xSMS_smslink_setting() {
		}
		
		/// <summary>
		/// Primary key that the database does not generate; ToDAL always sets it to 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smslink_setting_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int smslink_setting_id {
			get {
				return this._smslink_setting_id;
			}
			set {
				if ((this._smslink_setting_id != value)) {
                    this.SendPropertyChanging();
                    this._smslink_setting_id = value;
                    this.SendPropertyChanged("smslink_setting_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_host", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string host {
			get {
				return this._host;
			}
			set {
				if ((this._host != value)) {
                    this.SendPropertyChanging();
                    this._host = value;
                    this.SendPropertyChanged("host");
				}
			}
		}
		
		/// <summary>
		/// Port stored as a plain int; no range check is made in the setter or converters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_port", DbType="Int NOT NULL")]
		public int port {
			get {
				return this._port;
			}
			set {
				if ((this._port != value)) {
                    this.SendPropertyChanging();
                    this._port = value;
                    this.SendPropertyChanged("port");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_username", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string username {
			get {
				return this._username;
			}
			set {
				if ((this._username != value)) {
                    this.SendPropertyChanging();
                    this._username = value;
                    this.SendPropertyChanged("username");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string password {
			get {
				return this._password;
			}
			set {
				if ((this._password != value)) {
                    this.SendPropertyChanging();
                    this._password = value;
                    this.SendPropertyChanged("password");
				}
			}
		}
		
		/// <summary>
		/// Timeout in whole seconds, copied unchanged in both directions.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_timeout_seconds", DbType="Int NOT NULL")]
		public int timeout_seconds {
			get {
				return this._timeout_seconds;
			}
			set {
				if ((this._timeout_seconds != value)) {
                    this.SendPropertyChanging();
                    this._timeout_seconds = value;
                    this.SendPropertyChanged("timeout_seconds");
				}
			}
		}
		
		/// <summary>
		/// Bit column mapped to bool; it controls nothing in this class, and the proxy columns are
		/// stored either way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_use_proxy", DbType="Bit NOT NULL")]
		public bool use_proxy {
			get {
				return this._use_proxy;
			}
			set {
				if ((this._use_proxy != value)) {
                    this.SendPropertyChanging();
					this._use_proxy = value;
					this.SendPropertyChanged("use_proxy");
				}
			}
		}
		
		/// <summary>
		/// Proxy columns allow NULL, unlike the main connection columns, so they can stay empty
		/// when no proxy is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_host", DbType="VarChar(255)")]
		public string proxy_host {
			get {
				return this._proxy_host;
			}
			set {
				if ((this._proxy_host != value)) {
                    this.SendPropertyChanging();
                    this._proxy_host = value;
                    this.SendPropertyChanged("proxy_host");
				}
			}
		}
		
		/// <summary>
		/// Nullable port; null against a number counts as a change in the setter and raises both
		/// events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_port", DbType="Int")]
		public System.Nullable<int> proxy_port {
			get {
				return this._proxy_port;
			}
			set {
				if ((this._proxy_port != value)) {
                    this.SendPropertyChanging();
                    this._proxy_port = value;
                    this.SendPropertyChanged("proxy_port");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_username", DbType="VarChar(255)")]
		public string proxy_username {
			get {
				return this._proxy_username;
			}
			set {
				if ((this._proxy_username != value)) {
                    this.SendPropertyChanging();
                    this._proxy_username = value;
                    this.SendPropertyChanged("proxy_username");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_proxy_password", DbType="VarChar(255)")]
		public string proxy_password {
			get {
				return this._proxy_password;
			}
			set {
				if ((this._proxy_password != value)) {
                    this.SendPropertyChanging();
                    this._proxy_password = value;
                    this.SendPropertyChanged("proxy_password");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any settings field changes, with the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the change, naming the property that was written.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
