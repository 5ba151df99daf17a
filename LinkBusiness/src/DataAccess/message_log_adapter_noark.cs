/*
 * Maps the dbo.message_log_adapter_noark table, a child row shared by the Noark and NoarkServer
 * protocols. populateFromUL fills url for Noark and port for NoarkServer, and populateToUL reads
 * the parent's protocol to know which field matters. Its message_log_adapter reference and the
 * parent's noarks set keep each other in step.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_adapter_noark")]
	public partial class message_log_adapter_noark : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args instance with an empty property name, shared by every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_log_adapter_noark_id;
		
		private int _message_log_adapter_id;
		
		/// <summary>
		/// Null for NoarkServer rows, since populateFromUL sets only port for that protocol.
		/// </summary>
		private string _url;
		
		/// <summary>
		/// Int NOT NULL, so Noark rows, which set only url, store 0 here.
		/// </summary>
		private int _port;
		
		private EntityRef<message_log_adapter> _message_log_adapter;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_adapter_noark_idChanging(int value);
    partial void Onmessage_log_adapter_noark_idChanged();
    partial void Onmessage_log_adapter_idChanging(int value);
    partial void Onmessage_log_adapter_idChanged();
    partial void OnurlChanging(string value);
    partial void OnurlChanged();
    partial void OnportChanging(int value);
    partial void OnportChanged();
    #endregion
		
		/// <summary>
		/// No parent at construction, so the foreign key can be set directly until one is assigned.
		/// </summary>
		public message_log_adapter_noark()
		{
			this._message_log_adapter = default(EntityRef<message_log_adapter>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key created by the database and copied back after insert by AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_adapter_noark_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_adapter_noark_id
		{
			get
			{
				return this._message_log_adapter_noark_id;
			}
			set
			{
				if ((this._message_log_adapter_noark_id != value))
				{
					this.Onmessage_log_adapter_noark_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_adapter_noark_id = value;
					this.SendPropertyChanged("message_log_adapter_noark_id");
					this.Onmessage_log_adapter_noark_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_adapter_id", DbType="Int NOT NULL")]
		public int message_log_adapter_id
		{
			get
			{
				return this._message_log_adapter_id;
			}
			set
			{
				if ((this._message_log_adapter_id != value))
				{
					// Once a parent is loaded or assigned, a direct change to the key throws;
					// reassign message_log_adapter instead.
					if (this._message_log_adapter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_log_adapter_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_adapter_id = value;
					this.SendPropertyChanged("message_log_adapter_id");
					this.Onmessage_log_adapter_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_url", DbType="NVarChar(1024)")]
		public string url
		{
			get
			{
				return this._url;
			}
			set
			{
				if ((this._url != value))
				{
					this.OnurlChanging(value);
					this.SendPropertyChanging();
					this._url = value;
					this.SendPropertyChanged("url");
					this.OnurlChanged();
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
		
		/// <summary>
		/// DeleteOnNull: clearing the parent reference marks this row for deletion on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_adapter_message_log_adapter_noark", Storage="_message_log_adapter", ThisKey="message_log_adapter_id", OtherKey="message_log_adapter_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_log_adapter message_log_adapter
		{
			get
			{
				return this._message_log_adapter.Entity;
			}
			set
			{
				message_log_adapter previousValue = this._message_log_adapter.Entity;
				// Runs on a real change or when no parent was ever set, so a first null assignment
				// still sets the key to 0.
				if (((previousValue != value) 
							|| (this._message_log_adapter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared first, so the detach callback on the old
						// parent's set sees no link left.
						this._message_log_adapter.Entity = null;
						previousValue.message_log_adapter_noarks.Remove(this);
					}
					this._message_log_adapter.Entity = value;
					if ((value != null))
					{
						value.message_log_adapter_noarks.Add(this);
						// Copies the parent's key; a parent with id 12 gives this row
						// message_log_adapter_id 12.
						this._message_log_adapter_id = value.message_log_adapter_id;
					}
					else
					{
						this._message_log_adapter_id = default(int);
					}
					this.SendPropertyChanged("message_log_adapter");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Lets the change tracker record original values before any field is written; nothing is
		/// raised without subscribers.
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
	}
}
