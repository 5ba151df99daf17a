/*
 * Maps the SMS tables of the FenreRelEnterprise database to LINQ to SQL entities: SMSDataContext
 * exposes one table per entity type, and xSMS_log and xSMS_version are the row classes shown here.
 * Each column property keeps a private field and raises PropertyChanging before and
 * PropertyChanged after a real change, so the data context can snapshot original values and track
 * updates. xSMS_log owns a collection of xSMS_log_data children linked by log_id. Its static ToDL
 * and ToBL methods copy between a LoggedSMSMessage business object and a log row, so SMS history
 * moves in both directions through this class.
 */
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSDA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute( Name = "FenreRelEnterprise" )]
	public partial class SMSDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One attribute-based mapping source is shared by every context built without an explicit
		/// one, so column and table attributes are read into a model once and then reused.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
	#region Extensibility Method Definitions
	/// <summary>
	/// Called as the last step of every constructor; with no implementing part declared, the call
	/// does nothing.
	/// </summary>
	partial void OnCreated();
	#endregion

  /// <summary>
  /// Uses the FenreRelEnterpriseConnectionString application setting, so changing that setting
  /// redirects every context built with this overload.
  /// </summary>
  public SMSDataContext()
			: base( global::Galbemex.Unique.Common.Modules.SMS_v1.Properties.Settings.Default.FenreRelEnterpriseConnectionString, mappingSource )
  {
    OnCreated();
  }

  public SMSDataContext( string connection ) : 
					base( connection, mappingSource )
  {
    OnCreated();
  }

  public SMSDataContext( System.Data.IDbConnection connection ) : 
					base( connection, mappingSource )
  {
    OnCreated();
  }

  /// <summary>
  /// A caller-supplied mapping source replaces the shared attribute mapping, for example to map the
  /// same classes to other table names.
  /// </summary>
  public SMSDataContext( string connection, System.Data.Linq.Mapping.MappingSource mappingSource ) : 
					base( connection, mappingSource )
  {
    OnCreated();
  }

  public SMSDataContext( System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource ) : 
					base( connection, mappingSource )
  {
    OnCreated();
  }

  /// <summary>
  /// Queries on this table run against dbo.xSMS_log when enumerated; inserts and updates made
  /// through it are written only on SubmitChanges.
  /// </summary>
  public System.Data.Linq.Table<xSMS_log> xSMS_logs
  {
	  get
	  {
		  return this.GetTable<xSMS_log>();
	  }
	}

  public System.Data.Linq.Table<xSMS_version> xSMS_versions
  {
	  get
	  {
		  return this.GetTable<xSMS_version>();
	  }
	}

  public System.Data.Linq.Table<xSMS_log_data> xSMS_log_datas
  {
	  get
	  {
		  return this.GetTable<xSMS_log_data>();
	  }
	}

  public System.Data.Linq.Table<xSMS_provider> xSMS_providers
  {
	  get
	  {
		  return this.GetTable<xSMS_provider>();
	  }
	}

  public System.Data.Linq.Table<xSMS_queue> xSMS_queues
  {
	  get
	  {
		  return this.GetTable<xSMS_queue>();
	  }
	}

  public System.Data.Linq.Table<xSMS_smslink_setting> xSMS_smslink_settings
  {
	  get
	  {
		  return this.GetTable<xSMS_smslink_setting>();
	  }
	}

  public System.Data.Linq.Table<xSMS_template> xSMS_templates
  {
	  get
	  {
		  return this.GetTable<xSMS_template>();
	  }
	}
}

[global::System.Data.Linq.Mapping.TableAttribute( Name = "dbo.xSMS_log" )]
public partial class xSMS_log : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	/// <summary>
	/// A single shared argument with an empty property name is passed for every changing
	/// notification, so listeners learn that the row is changing but not which column.
	/// </summary>
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private int _log_id;
	
	private string _sender;
	
	private string _recipient;
	
	private string _message;
	
	private System.Nullable<System.DateTime> _send_time;
	
	private System.DateTime _queue_insert_time;
	
	private System.DateTime _logged_time;
	
	private string _provider_ref;
	
	private string _provider_status;
	
	private string _provider_status_message;
	
	private System.Nullable<System.DateTime> _provider_status_time;
	
	private string _provider_name;
	
	private string _owner_guid;
	
	/// <summary>
	/// Child log-data rows of this log; wired to the attach and detach callbacks in the
	/// constructor.
	/// </summary>
	private EntitySet<xSMS_log_data> _xSMS_log_datas;
	
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void OnlogIdChanging( int value );
	partial void OnlogIdChanged();
	partial void OnsenderChanging( string value );
	partial void OnsenderChanged();
	partial void OnrecipientChanging( string value );
	partial void OnrecipientChanged();
	partial void OnmessageChanging( string value );
	partial void OnmessageChanged();
	partial void Onsend_timeChanging( System.Nullable<System.DateTime> value );
	partial void Onsend_timeChanged();
	partial void Onqueue_insert_timeChanging( System.DateTime value );
	partial void Onqueue_insert_timeChanged();
	partial void Onlogged_timeChanging( System.DateTime value );
	partial void Onlogged_timeChanged();
	partial void Onprovider_refChanging( string value );
	partial void Onprovider_refChanged();
	partial void Onprovider_statusChanging( string value );
	partial void Onprovider_statusChanged();
	partial void Onprovider_status_messageChanging( string value );
	partial void Onprovider_status_messageChanged();
	partial void Onprovider_status_timeChanging( System.Nullable<System.DateTime> value );
	partial void Onprovider_status_timeChanged();
	partial void Onprovider_nameChanging( string value );
	partial void Onprovider_nameChanged();
	partial void Onowner_guidChanging( string value );
	partial void Onowner_guidChanged();
	#endregion

	public xSMS_log()
	{
		// The two callbacks run whenever an item is added to or removed from the set, keeping each
		// child's back-reference in step with the collection.
		this._xSMS_log_datas = new EntitySet<xSMS_log_data>(new Action<xSMS_log_data>(this.attach_xSMS_log_datas), new Action<xSMS_log_data>(this.detach_xSMS_log_datas));
		OnCreated();
	}
	
	/// <summary>
	/// The database assigns the identity value; AutoSync.OnInsert reads it back into this property
	/// after the row is inserted, so it stays 0 on a new row until submit.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_log_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true )]
	public int log_id
	{
		get
		{
			return this._log_id;
		}
		set
		{
			// Setting the current value again raises no events, so the row is not marked as
			// changed; string comparison here is by value.
			if( ( this._log_id != value ) )
			{
				this.OnlogIdChanging( value );
				// Changing must be raised before the field is overwritten so a tracking context
				// can still capture the original value; Changed follows the assignment.
				this.SendPropertyChanging();
				this._log_id = value;
				this.SendPropertyChanged( "log_id" );
				this.OnlogIdChanged();
			}
		}
	}
			
	/// <summary>
	/// Mapped to a NOT NULL column of at most 255 characters, so a null sender cannot be stored.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_sender", DbType = "VarChar(255) NOT NULL", CanBeNull = false )]
	public string sender
	{
		get
		{
			return this._sender;
		}
		set
		{
			if( ( this._sender != value ) )
			{
				this.OnsenderChanging( value );
				this.SendPropertyChanging();
				this._sender = value;
				this.SendPropertyChanged( "sender" );
				this.OnsenderChanged();
			}
		}
	}
			
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_recipient", DbType = "VarChar(255) NOT NULL", CanBeNull = false )]
	public string recipient
	{
		get
		{
			return this._recipient;
		}
		set
		{
			if( ( this._recipient != value ) )
			{
				this.OnrecipientChanging( value );
				this.SendPropertyChanging();
				this._recipient = value;
				this.SendPropertyChanged( "recipient" );
				this.OnrecipientChanged();
			}
		}
	}
			
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_message", DbType = "VarChar(MAX) NOT NULL", CanBeNull = false )]
	public string message
	{
		get
		{
			return this._message;
		}
		set
		{
			if( ( this._message != value ) )
			{
				this.OnmessageChanging( value );
				this.SendPropertyChanging();
				this._message = value;
				this.SendPropertyChanged( "message" );
				this.OnmessageChanged();
			}
		}
	}
			
	/// <summary>
	/// Nullable column; a null value is stored as NULL.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_send_time", DbType = "DateTime" )]
	public System.Nullable<System.DateTime> send_time
	{
		get
		{
			return this._send_time;
		}
		set
		{
			if( ( this._send_time != value ) )
			{
				this.Onsend_timeChanging( value );
				this.SendPropertyChanging();
				this._send_time = value;
				this.SendPropertyChanged( "send_time" );
				this.Onsend_timeChanged();
			}
		}
	}
			
	/// <summary>
	/// Non-nullable column; left at the default 0001-01-01 it is below the 1753-01-01 lower bound
	/// of SQL Server DateTime and the insert fails.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_queue_insert_time", DbType = "DateTime NOT NULL" )]
	public System.DateTime queue_insert_time
	{
		get
		{
			return this._queue_insert_time;
		}
		set
		{
			if( ( this._queue_insert_time != value ) )
			{
				this.Onqueue_insert_timeChanging( value );
				this.SendPropertyChanging();
				this._queue_insert_time = value;
				this.SendPropertyChanged( "queue_insert_time" );
				this.Onqueue_insert_timeChanged();
			}
		}
	}
			
	/// <summary>
	/// ToDL does not copy this column, so it must be set on the row separately before the row is
	/// inserted.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_logged_time", DbType = "DateTime NOT NULL" )]
	public System.DateTime logged_time
	{
		get
		{
			return this._logged_time;
		}
		set
		{
			if( ( this._logged_time != value ) )
			{
				this.Onlogged_timeChanging( value );
				this.SendPropertyChanging();
				this._logged_time = value;
				this.SendPropertyChanged( "logged_time" );
				this.Onlogged_timeChanged();
			}
		}
	}
			
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_provider_ref", DbType = "VarChar(255)" )]
	public string provider_ref
	{
		get
		{
			return this._provider_ref;
		}
		set
		{
			if( ( this._provider_ref != value ) )
			{
				this.Onprovider_refChanging( value );
				this.SendPropertyChanging();
				this._provider_ref = value;
				this.SendPropertyChanged( "provider_ref" );
				this.Onprovider_refChanged();
			}
		}
	}
			
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_provider_status", DbType = "VarChar(255)" )]
	public string provider_status
	{
		get
		{
			return this._provider_status;
		}
		set
		{
			if( ( this._provider_status != value ) )
			{
				this.Onprovider_statusChanging( value );
				this.SendPropertyChanging();
				this._provider_status = value;
				this.SendPropertyChanged( "provider_status" );
				this.Onprovider_statusChanged();
			}
		}
	}
			
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_provider_status_message", DbType = "VarChar(MAX)" )]
	public string provider_status_message
	{
		get
		{
			return this._provider_status_message;
		}
		set
		{
			if( ( this._provider_status_message != value ) )
			{
				this.Onprovider_status_messageChanging( value );
				this.SendPropertyChanging();
				this._provider_status_message = value;
				this.SendPropertyChanged( "provider_status_message" );
				this.Onprovider_status_messageChanged();
			}
		}
	}
			
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_provider_status_time", DbType = "DateTime" )]
	public System.Nullable<System.DateTime> provider_status_time
	{
		get
		{
			return this._provider_status_time;
		}
		set
		{
			if( ( this._provider_status_time != value ) )
			{
				this.Onprovider_status_timeChanging( value );
				this.SendPropertyChanging();
				this._provider_status_time = value;
				this.SendPropertyChanged( "provider_status_time" );
				this.Onprovider_status_timeChanged();
			}
		}
	}
			
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_provider_name", DbType = "VarChar(255) NOT NULL", CanBeNull = false )]
	public string provider_name
	{
		get
		{
			return this._provider_name;
		}
		set
		{
			if( ( this._provider_name != value ) )
			{
				this.Onprovider_nameChanging( value );
				this.SendPropertyChanging();
				this._provider_name = value;
				this.SendPropertyChanged( "provider_name" );
				this.Onprovider_nameChanged();
			}
		}
	}
			
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_owner_guid", DbType = "VarChar(255) NOT NULL", CanBeNull = false )]
	public string owner_guid
	{
		get
		{
			return this._owner_guid;
		}
		set
		{
			if( ( this._owner_guid != value ) )
			{
				this.Onowner_guidChanging( value );
				this.SendPropertyChanging();
				this._owner_guid = value;
				this.SendPropertyChanged( "owner_guid" );
				this.Onowner_guidChanged();
			}
		}
	}
			
	/// <summary>
	/// Joins this row's log_id to the children's log_id, so enumerating the set yields the log-data
	/// rows of this log.
	/// </summary>
	[global::System.Data.Linq.Mapping.AssociationAttribute( Name = "xSMS_log_xSMS_log_data", Storage = "_xSMS_log_datas", ThisKey = "log_id", OtherKey = "log_id" )]
	public EntitySet<xSMS_log_data> xSMS_log_datas
	{
		get
		{
			return this._xSMS_log_datas;
		}
		set
		{
			// Assign copies the given items into the existing set rather than replacing it, so the
			// attach and detach callbacks still run for each item.
			this._xSMS_log_datas.Assign( value );
		}
	}
	
	public event PropertyChangingEventHandler PropertyChanging;
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// Only raises the event when someone has subscribed; a tracking data context subscribes to
	/// detect the first change to a row.
	/// </summary>
	protected virtual void SendPropertyChanging()
	{
		if( ( this.PropertyChanging != null ) )
		{
			this.PropertyChanging( this, emptyChangingEventArgs );
		}
	}
	
	protected virtual void SendPropertyChanged( String propertyName )
	{
		if( ( this.PropertyChanged != null ) )
		{
			this.PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
		}
	}
	
	/// <summary>
	/// Runs when a log-data item is added to xSMS_log_datas; points the item's xSMS_log at this row
	/// and first signals that this row is changing.
	/// </summary>
	private void attach_xSMS_log_datas( xSMS_log_data entity )
	{
		this.SendPropertyChanging();
		entity.xSMS_log = this;
	}
	
	/// <summary>
	/// Runs when an item is removed from xSMS_log_datas and clears the item's link to this row.
	/// </summary>
	private void detach_xSMS_log_datas( xSMS_log_data entity )
	{
		this.SendPropertyChanging();
		entity.xSMS_log = null;
	}

    /// <summary>
    /// Copies a business message (lh) onto a log row (rh); log_id and logged_time are not copied.
    /// Existing log-data children are detached and replaced by new ones, one per LogData pair; for
    /// example, LogData {a:1, b:2} leaves exactly two new children keyed a and b.
    /// </summary>
    public static void ToDL( Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.LoggedSMSMessage lh, Galbemex.Unique.Common.Modules.SMS_v1.SMSDA.xSMS_log rh )
    {
        rh.sender = lh.Sender;
        rh.recipient = lh.Recipient;
        rh.message = lh.Message;
        rh.send_time = lh.SendTime;
        rh.owner_guid = lh.OwnerGuid;
        rh.queue_insert_time = lh.QueueInsertTime;
        rh.provider_ref = lh.ProviderRef;
        rh.provider_status = lh.ProviderStatus;
        rh.provider_status_message = lh.ProviderStatusMessage;
        rh.provider_status_time = lh.ProviderStatusTime;
        rh.provider_name = lh.ProviderName;
        rh.xSMS_log_datas.Clear();

        foreach( KeyValuePair<string, string> kvp in lh.LogData )
        {
            rh.xSMS_log_datas.Add( new xSMS_log_data { log_data_key = kvp.Key, log_data_value = kvp.Value } );
        }
    }

    /// <summary>
    /// Copies a log row (lh) back onto a business message (rh), including logged_time but not
    /// log_id. LogData is emptied first, so after the call it holds only this row's key/value
    /// pairs.
    /// </summary>
    public static void ToBL( Galbemex.Unique.Common.Modules.SMS_v1.SMSDA.xSMS_log lh, Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.LoggedSMSMessage rh )
    {
        rh.Sender = lh.sender;
        rh.Recipient = lh.recipient;
        rh.Message = lh.message;
        rh.SendTime = lh.send_time;
        rh.QueueInsertTime = lh.queue_insert_time;
        rh.OwnerGuid = lh.owner_guid;
        rh.LoggedTime = lh.logged_time;
        rh.ProviderRef = lh.provider_ref;
        rh.ProviderStatus = lh.provider_status;
        rh.ProviderStatusMessage = lh.provider_status_message;
        rh.ProviderStatusTime = lh.provider_status_time;
        rh.ProviderName = lh.provider_name;
        rh.LogData.Clear();

        foreach( Galbemex.Unique.Common.Modules.SMS_v1.SMSDA.xSMS_log_data logData in lh.xSMS_log_datas )
        {
            // Each child's key becomes a LogData key and its value the matching value.
            rh.LogData.Add( logData.log_data_key, logData.log_data_value );
        }
    }
}

[global::System.Data.Linq.Mapping.TableAttribute( Name = "dbo.xSMS_version" )]
public partial class xSMS_version : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private string _version;
	
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void OnversionChanging( string value );
	partial void OnversionChanged();
	#endregion

	public xSMS_version()
	{
		OnCreated();
	}
	
	/// <summary>
	/// The version string alone is the primary key, so each distinct version value is one row.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute( Storage = "_version", DbType = "VarChar(255) NOT NULL", CanBeNull = false, IsPrimaryKey = true )]
	public string version
	{
		get
		{
			return this._version;
		}
		set
		{
			if( ( this._version != value ) )
			{
				this.OnversionChanging( value );
				this.SendPropertyChanging();
				this._version = value;
				this.SendPropertyChanged( "version" );
				this.OnversionChanged();
			}
		}
	}
	
	public event PropertyChangingEventHandler PropertyChanging;
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	protected virtual void SendPropertyChanging()
	{
		if( ( this.PropertyChanging != null ) )
		{
			this.PropertyChanging( this, emptyChangingEventArgs );
		}
	}
	
	protected virtual void SendPropertyChanged( String propertyName )
	{
		if( ( this.PropertyChanged != null ) )
		{
			this.PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
		}
	}
}
}
#pragma warning restore 1591
