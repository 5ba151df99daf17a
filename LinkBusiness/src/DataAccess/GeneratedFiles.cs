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
	using Galbemex.Samhandling.Link.LinkBusiness.Classes;

	/// <summary>
	/// One row of dbo.message_info_org: an organisation attached to a message, with its name,
	/// email, certificate and key strings and a set of ident rows. IPopulate ties it to
	/// ULMessageInfoOrg for conversion.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_org")]
	public class message_info_org : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_info_org, ULMessageInfoOrg>
	{
		
		/// <summary>
		/// One shared instance with an empty property name is raised for every property, so
		/// PropertyChanging listeners are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_org_id;
		
		private int _message_info_id;
		
		private int _org_id;
		
		private string _name;
		
		private string _email_address;
		
		private string _certificate;
		
		private string _certificate_signing;
		
		private string _private_key;
		
		private string _private_key_signing;

		/// <summary>
		/// Child ident rows, linked by message_info_org_id; kept consistent through the attach and
		/// detach callbacks below.
		/// </summary>
		private EntitySet<message_info_org_ident> _message_info_org_idents;
		
		/// <summary>
		/// Parent message_info row; HasLoadedOrAssignedValue on this reference decides whether
		/// message_info_id may still be set directly.
		/// </summary>
		private EntityRef<message_info> _message_info;

		public message_info_org()
		{
			// Passing the callbacks means that adding an ident to the set runs
			// attach_message_info_org_idents, and removing one runs
			// detach_message_info_org_idents. Each callback rewrites the ident's back-reference.
			this._message_info_org_idents = new EntitySet<message_info_org_ident>(new Action<message_info_org_ident>(this.attach_message_info_org_idents), new Action<message_info_org_ident>(this.detach_message_info_org_idents));
			this._message_info = default(EntityRef<message_info>);
		}
		
		/// <summary>
		/// Identity primary key filled in by the database; AutoSync.OnInsert reads it back after
		/// insert, so a new object holds 0 until changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_org_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_org_id
		{
			get
			{
				return this._message_info_org_id;
			}
			set
			{
				// Notifications fire only on a real change, and SendPropertyChanging runs before
				// the field is written so a tracker can see the old value first.
				if ((this._message_info_org_id != value))
				{
					this.SendPropertyChanging();
					this._message_info_org_id = value;
					this.SendPropertyChanged("message_info_org_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_id", DbType="Int NOT NULL")]
		public int message_info_id
		{
			get
			{
				return this._message_info_id;
			}
			set
			{
				if ((this._message_info_id != value))
				{
					// Once the parent reference has been loaded or assigned, the key may only
					// change through the message_info property. For example, after message_info =
					// m, setting message_info_id to anything other than m's id throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._message_info.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._message_info_id = value;
					this.SendPropertyChanged("message_info_id");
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
		
		/// <summary>
		/// Database column is NOT NULL and CanBeNull=false, so a null name is expected to fail when
		/// changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				// String != compares by value, so assigning an equal string with a different
				// reference raises no notification.
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_address", DbType="NVarChar(255)")]
		public string email_address
		{
			get
			{
				return this._email_address;
			}
			set
			{
				if ((this._email_address != value))
				{
					this.SendPropertyChanging();
					this._email_address = value;
					this.SendPropertyChanged("email_address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate", DbType="NVarChar(MAX)")]
		public string certificate
		{
			get
			{
				return this._certificate;
			}
			set
			{
				if ((this._certificate != value))
				{
					this.SendPropertyChanging();
					this._certificate = value;
					this.SendPropertyChanged("certificate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate_signing", DbType="NVarChar(MAX)")]
		public string certificate_signing
		{
			get
			{
				return this._certificate_signing;
			}
			set
			{
				if ((this._certificate_signing != value))
				{
					this.SendPropertyChanging();
					this._certificate_signing = value;
					this.SendPropertyChanged("certificate_signing");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_private_key", DbType="NVarChar(MAX)")]
		public string private_key
		{
			get
			{
				return this._private_key;
			}
			set
			{
				if ((this._private_key != value))
				{
					this.SendPropertyChanging();
					this._private_key = value;
					this.SendPropertyChanged("private_key");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_private_key_signing", DbType="NVarChar(MAX)")]
		public string private_key_signing
		{
			get
			{
				return this._private_key_signing;
			}
			set
			{
				if ((this._private_key_signing != value))
				{
					this.SendPropertyChanging();
					this._private_key_signing = value;
					this.SendPropertyChanged("private_key_signing");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_org_message_info_org_ident", Storage="_message_info_org_idents", ThisKey="message_info_org_id", OtherKey="message_info_org_id")]
		public EntitySet<message_info_org_ident> message_info_org_idents
		{
			get
			{
				return this._message_info_org_idents;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object
				// itself, so the attach and detach callbacks stay wired.
				this._message_info_org_idents.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_org", Storage="_message_info", ThisKey="message_info_id", OtherKey="message_info_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info message_info
		{
			get
			{
				return this._message_info.Entity;
			}
			set
			{
				message_info previousValue = this._message_info.Entity;
				// Runs when the new parent differs, or when the reference was never loaded or
				// assigned; the second case lets even a first assignment of null mark the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._message_info.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is updated,
						// so during that removal this object no longer reports the old parent as
						// current.
						this._message_info.Entity = null;
						previousValue.message_info_orgs.Remove(this);
					}
					this._message_info.Entity = value;
					if ((value != null))
					{
						value.message_info_orgs.Add(this);
						// The foreign-key field is written directly, bypassing the message_info_id
						// setter and its guard. If the parent has not been inserted yet, its id,
						// and so this value, is still 0.
						this._message_info_id = value.message_info_id;
					}
					else
					{
						// Detaching from the parent resets the key to 0. Because the association
						// has DeleteOnNull=true, LINQ to SQL treats a tracked row with a null
						// parent as one to delete.
						this._message_info_id = default(int);
					}
					this.SendPropertyChanged("message_info");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every tracked change; subclasses may override it because it is protected
		/// virtual.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs carrying the property name is created on each call,
		/// unlike the shared changing args.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when an ident is added. Setting the ident's message_info_org
		/// copies this org's id into the ident's key field.
		/// </summary>
		private void attach_message_info_org_idents(message_info_org_ident entity)
		{
			this.SendPropertyChanging();
			entity.message_info_org = this;
		}
		
		/// <summary>
		/// Called by the EntitySet when an ident is removed. Setting the ident's parent to null
		/// resets its key to 0 and, through DeleteOnNull, marks it for deletion.
		/// </summary>
		private void detach_message_info_org_idents(message_info_org_ident entity)
		{
			this.SendPropertyChanging();
			entity.message_info_org = null;
		}

		/// <summary>
		/// Does nothing when ms.Org is null. Otherwise it overwrites every org field and replaces
		/// the whole ident set. message_info_id is not touched here, so the parent link must be set
		/// separately.
		/// </summary>
		public void populateFromUL(ULMessageInfoOrg ms)
		{
			if (ms.Org != null)
			{
				org_id = ms.Org.OrgId;
				name = ms.Org.Name;
				email_address = ms.Org.EmailAddress;
				certificate = ms.Org.Certificate;
				private_key = ms.Org.PrivateKey;
				certificate_signing = ms.Org.CertificateSigning;
				private_key_signing = ms.Org.PrivateKeySigning;

				// Clear detaches every existing ident through the detach callback, so old idents
				// lose their parent rather than being merged with the incoming ones.
				message_info_org_idents.Clear();
				// The converted ULident list is added through the set, so each new ident gets this
				// org as its parent through the attach callback.
				message_info_org_idents.AddRange(Serializer.ConvertList<message_info_org_ident, ULident>(ms.Org.OrgIdents));
			}
		}

		/// <summary>
		/// Lets the parent message_info fill its part of ms first. message_info must therefore be
		/// non-null, or this line throws NullReferenceException.
		/// </summary>
		public void populateToUL(ULMessageInfoOrg ms)
		{
			message_info.populateToUL(ms);

			// A fresh ULorgBase replaces any Org already on ms, so nothing from a previous value
			// survives.
			ms.Org = new ULorgBase();
			ms.Org.OrgId = org_id;
			ms.Org.Name = name;
			ms.Org.EmailAddress = email_address;
			ms.Org.Certificate = certificate;
			ms.Org.PrivateKey = private_key;
			ms.Org.CertificateSigning = certificate_signing;
			ms.Org.PrivateKeySigning = private_key_signing;

			// The ident rows become ULident items in an observable collection built by
			// Serializer.ConvertListObservable.
			ms.Org.OrgIdents = Serializer.ConvertListObservable<message_info_org_ident, ULident>(message_info_org_idents);
		}
	}
	
	/// <summary>
	/// One row of dbo.message_info_org_ident: a type_id and ident string pair belonging to one
	/// message_info_org.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_org_ident")]
	public class message_info_org_ident : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_info_org_ident, ULident>
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_org_ident_id;
		
		private int _message_info_org_id;
		
		private string _type_id;
		
		private string _ident;
		
		private EntityRef<message_info_org> _message_info_org;

		public message_info_org_ident()
		{
			this._message_info_org = default(EntityRef<message_info_org>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_org_ident_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_org_ident_id
		{
			get
			{
				return this._message_info_org_ident_id;
			}
			set
			{
				if ((this._message_info_org_ident_id != value))
				{
					this.SendPropertyChanging();
					this._message_info_org_ident_id = value;
					this.SendPropertyChanged("message_info_org_ident_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_org_id", DbType="Int NOT NULL")]
		public int message_info_org_id
		{
			get
			{
				return this._message_info_org_id;
			}
			set
			{
				if ((this._message_info_org_id != value))
				{
					// Same guard as the org's message_info_id: once the parent org is loaded or
					// assigned, the key follows the parent and cannot be set directly.
					if (this._message_info_org.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._message_info_org_id = value;
					this.SendPropertyChanged("message_info_org_id");
				}
			}
		}
		
		/// <summary>
		/// type_id and ident are both NOT NULL with CanBeNull=false, so both must be filled before
		/// submitting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type_id", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string type_id
		{
			get
			{
				return this._type_id;
			}
			set
			{
				if ((this._type_id != value))
				{
					this.SendPropertyChanging();
					this._type_id = value;
					this.SendPropertyChanged("type_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ident", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ident
		{
			get
			{
				return this._ident;
			}
			set
			{
				if ((this._ident != value))
				{
					this.SendPropertyChanging();
					this._ident = value;
					this.SendPropertyChanged("ident");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_org_message_info_org_ident", Storage="_message_info_org", ThisKey="message_info_org_id", OtherKey="message_info_org_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info_org message_info_org
		{
			get
			{
				return this._message_info_org.Entity;
			}
			set
			{
				message_info_org previousValue = this._message_info_org.Entity;
				// Re-entrancy ends here. When the old org's Remove runs detach, it sets this
				// property to null again; Entity is already null and the reference is marked
				// assigned, so that call does nothing. Likewise, the attach raised by Add finds
				// Entity already equal to value.
				if (((previousValue != value) 
							|| (this._message_info_org.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._message_info_org.Entity = null;
						previousValue.message_info_org_idents.Remove(this);
					}
					this._message_info_org.Entity = value;
					if ((value != null))
					{
						// Adding to the new org's set runs its attach callback, which sets this
						// property to the same org; that nested call is a no-op by the check
						// above.
						value.message_info_org_idents.Add(this);
						this._message_info_org_id = value.message_info_org_id;
					}
					else
					{
						this._message_info_org_id = default(int);
					}
					this.SendPropertyChanged("message_info_org");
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
		/// Copies only the two text fields. The primary key, parent key and parent link are set
		/// when the ident is added to an org's set.
		/// </summary>
		public void populateFromUL(ULident ms)
		{
			type_id = ms.TypeId;
			ident = ms.Ident;
		}

		/// <summary>
		/// Writes only the text fields; keys stay out of the UL object.
		/// </summary>
		public void populateToUL(ULident ms)
		{
			ms.TypeId = type_id;
			ms.Ident = ident;
		}
	}
	
	/// <summary>
	/// One row of dbo.message_info_outbox: delivery state of a message for one integration and
	/// partner, with a download flag and optional download time.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_outbox")]
	public class message_info_outbox : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_info_outbox, ULMessageInfoOutbox>
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_outbox_id;
		
		private int _message_info_id;
		
		private int _integration_id;
		
		private int _partner_id;
		
		private bool _is_downloaded;
		
		/// <summary>
		/// Nullable to match the nullable DateTime column, so a row without a download time stores
		/// NULL.
		/// </summary>
		private System.Nullable<System.DateTime> _is_downloaded_time;
		
		private EntityRef<message_info> _message_info;

		public message_info_outbox()
		{
			this._message_info = default(EntityRef<message_info>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_outbox_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_outbox_id
		{
			get
			{
				return this._message_info_outbox_id;
			}
			set
			{
				if ((this._message_info_outbox_id != value))
				{
					this.SendPropertyChanging();
					this._message_info_outbox_id = value;
					this.SendPropertyChanged("message_info_outbox_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_id", DbType="Int NOT NULL")]
		public int message_info_id
		{
			get
			{
				return this._message_info_id;
			}
			set
			{
				if ((this._message_info_id != value))
				{
					// Once message_info is loaded or assigned, this key can only change through
					// that property; a direct set to another value throws.
					if (this._message_info.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._message_info_id = value;
					this.SendPropertyChanged("message_info_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_id", DbType="Int NOT NULL")]
		public int integration_id
		{
			get
			{
				return this._integration_id;
			}
			set
			{
				if ((this._integration_id != value))
				{
					this.SendPropertyChanging();
					this._integration_id = value;
					this.SendPropertyChanged("integration_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_id", DbType="Int NOT NULL")]
		public int partner_id
		{
			get
			{
				return this._partner_id;
			}
			set
			{
				if ((this._partner_id != value))
				{
					this.SendPropertyChanging();
					this._partner_id = value;
					this.SendPropertyChanged("partner_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_downloaded", DbType="Bit NOT NULL")]
		public bool is_downloaded
		{
			get
			{
				return this._is_downloaded;
			}
			set
			{
				if ((this._is_downloaded != value))
				{
					this.SendPropertyChanging();
					this._is_downloaded = value;
					this.SendPropertyChanged("is_downloaded");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_downloaded_time", DbType="DateTime")]
		public System.Nullable<System.DateTime> is_downloaded_time
		{
			get
			{
				return this._is_downloaded_time;
			}
			set
			{
				if ((this._is_downloaded_time != value))
				{
					this.SendPropertyChanging();
					this._is_downloaded_time = value;
					this.SendPropertyChanged("is_downloaded_time");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_outbox", Storage="_message_info", ThisKey="message_info_id", OtherKey="message_info_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info message_info
		{
			get
			{
				return this._message_info.Entity;
			}
			set
			{
				message_info previousValue = this._message_info.Entity;
				// Same rule as the other parent setters: it proceeds on a different parent or on a
				// reference not yet loaded or assigned.
				if (((previousValue != value) 
							|| (this._message_info.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._message_info.Entity = null;
						previousValue.message_info_outboxes.Remove(this);
					}
					this._message_info.Entity = value;
					if ((value != null))
					{
						value.message_info_outboxes.Add(this);
						// Takes the parent's current id; a parent not yet inserted gives 0 until
						// the database assigns its identity.
						this._message_info_id = value.message_info_id;
					}
					else
					{
						this._message_info_id = default(int);
					}
					this.SendPropertyChanged("message_info");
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
		/// Copies the four delivery fields only. message_info_id and the parent association are not
		/// set here and must be assigned elsewhere before submitting.
		/// </summary>
		public void populateFromUL(ULMessageInfoOutbox ms)
		{
			integration_id = ms.IntegrationId;
			partner_id = ms.PartnerId;
			is_downloaded = ms.IsDownloaded;
			is_downloaded_time = ms.IsDownloadedTime;
		}
		
		/// <summary>
		/// Requires message_info to be non-null. The parent fills ms first, then the outbox writes
		/// its own four fields.
		/// </summary>
		public void populateToUL(ULMessageInfoOutbox ms)
		{
			message_info.populateToUL(ms);

			ms.IntegrationId = integration_id;
			ms.PartnerId = partner_id;
			ms.IsDownloaded = is_downloaded;
			ms.IsDownloadedTime = is_downloaded_time;

		}
	}
}
#pragma warning restore 1591
