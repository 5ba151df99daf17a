/*
 * Maps one row of dbo.message_info_ebxml for LINQ to SQL: per-message flags for signing,
 * encryption, duplicate elimination and acknowledgement requests, plus a retry count and a retry
 * wait in seconds. The row belongs to one message_info through message_info_id, and the
 * message_info property keeps that key and the parent's message_info_ebxmls set in step. Setters
 * raise PropertyChanging and PropertyChanged only on a real change. populateFromUL copies the
 * seven settings from a ULMessageInfoEbxml. populateToUL needs message_info set, lets the parent
 * write into the same object, then writes the settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_ebxml")]
	public class message_info_ebxml : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_info_ebxml, ULMessageInfoEbxml>
	{		
		/// <summary>
		/// The shared empty-name args tell listeners that the row will change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_ebxml_id;
		
		private int _message_info_id;
		
		private bool _is_signed;
		
		private bool _is_encrypted;
		
		private bool _is_duplicate_elimination;
		
		private bool _is_request_acknowledgement;
		
		private bool _is_request_signed_acknowledgement;
		
		/// <summary>
		/// Plain int column with no range check in this class; populateFromUL stores whatever the
		/// source holds.
		/// </summary>
		private int _max_number_retries;
		
		private int _retry_wait_time_seconds;
		
		private EntityRef<message_info> _message_info;

        #region Constructors
        public message_info_ebxml()
		{
			// The reference starts unset, so message_info_id can be written directly until
			// message_info is first loaded or assigned.
			this._message_info = default(EntityRef<message_info>);
		}
        #endregion

        #region Properties
        /// <summary>
        /// The database generates this identity key, and AutoSync.OnInsert copies it back after
        /// insert, so a new row holds 0 until saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_ebxml_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_ebxml_id
		{
			get
			{
				return this._message_info_ebxml_id;
			}
			set
			{
				if ((this._message_info_ebxml_id != value))
				{
					this.SendPropertyChanging();
					this._message_info_ebxml_id = value;
					this.SendPropertyChanged("message_info_ebxml_id");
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
					// After the reference is loaded or assigned, a direct key write would disagree
					// with message_info, so it is refused and the key must change through that
					// property.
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
		
		/// <summary>
		/// This and the next four Bit columns share one setter pattern: assigning an equal value
		/// raises no event and marks nothing changed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_signed", DbType="Bit NOT NULL")]
		public bool is_signed
		{
			get
			{
				return this._is_signed;
			}
			set
			{
				if ((this._is_signed != value))
				{
					this.SendPropertyChanging();
					this._is_signed = value;
					this.SendPropertyChanged("is_signed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_encrypted", DbType="Bit NOT NULL")]
		public bool is_encrypted
		{
			get
			{
				return this._is_encrypted;
			}
			set
			{
				if ((this._is_encrypted != value))
				{
					this.SendPropertyChanging();
					this._is_encrypted = value;
					this.SendPropertyChanged("is_encrypted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_duplicate_elimination", DbType="Bit NOT NULL")]
		public bool is_duplicate_elimination
		{
			get
			{
				return this._is_duplicate_elimination;
			}
			set
			{
				if ((this._is_duplicate_elimination != value))
				{
					this.SendPropertyChanging();
					this._is_duplicate_elimination = value;
					this.SendPropertyChanged("is_duplicate_elimination");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_request_acknowledgement", DbType="Bit NOT NULL")]
		public bool is_request_acknowledgement
		{
			get
			{
				return this._is_request_acknowledgement;
			}
			set
			{
				if ((this._is_request_acknowledgement != value))
				{
					this.SendPropertyChanging();
					this._is_request_acknowledgement = value;
					this.SendPropertyChanged("is_request_acknowledgement");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_request_signed_acknowledgement", DbType="Bit NOT NULL")]
		public bool is_request_signed_acknowledgement
		{
			get
			{
				return this._is_request_signed_acknowledgement;
			}
			set
			{
				if ((this._is_request_signed_acknowledgement != value))
				{
					this.SendPropertyChanging();
					this._is_request_signed_acknowledgement = value;
					this.SendPropertyChanged("is_request_signed_acknowledgement");
				}
			}
		}
		
		/// <summary>
		/// The two int columns follow the same pattern, and neither setter checks for zero or
		/// negative values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_max_number_retries", DbType="Int NOT NULL")]
		public int max_number_retries
		{
			get
			{
				return this._max_number_retries;
			}
			set
			{
				if ((this._max_number_retries != value))
				{
					this.SendPropertyChanging();
					this._max_number_retries = value;
					this.SendPropertyChanged("max_number_retries");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_retry_wait_time_seconds", DbType="Int NOT NULL")]
		public int retry_wait_time_seconds
		{
			get
			{
				return this._retry_wait_time_seconds;
			}
			set
			{
				if ((this._retry_wait_time_seconds != value))
				{
					this.SendPropertyChanging();
					this._retry_wait_time_seconds = value;
					this.SendPropertyChanged("retry_wait_time_seconds");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_ebxml", Storage="_message_info", ThisKey="message_info_id", OtherKey="message_info_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_info message_info
		{
			get
			{
				return this._message_info.Entity;
			}
			set
			{
				message_info previousValue = this._message_info.Entity;
				// The body runs when the parent really changes, or on the first assignment even of
				// an equal value, so the key is synced at least once.
				if (((previousValue != value) 
							|| (this._message_info.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal, so a callback that assigns null
						// back here finds nothing to change and returns.
						this._message_info.Entity = null;
						previousValue.message_info_ebxmls.Remove(this);
					}
					this._message_info.Entity = value;
					if ((value != null))
					{
						// Entity is already value here, so any callback that assigns this property
						// back does nothing. The key then follows the parent's current id.
						value.message_info_ebxmls.Add(this);
						this._message_info_id = value.message_info_id;
					}
					else
					{
						// DeleteOnNull is set, so a null parent resets the key to 0 and makes LINQ
						// to SQL delete this row on submit.
						this._message_info_id = default(int);
					}
					this.SendPropertyChanged("message_info");
				}
			}
        }
        #endregion

		#region Events
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
		
		#region Methods
		/// <summary>
		/// Raised before every column or reference change, always with the shared empty-name args.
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
				// A new args object per call carries the name of the changed property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		/// <summary>
		/// Copies only the seven settings. The ids and the message_info link are left for the
		/// caller to set through the message_info property.
		/// </summary>
		public void populateFromUL(ULMessageInfoEbxml ms)
		{
			this.is_signed = ms.IsSigned;
			this.is_encrypted = ms.IsEncrypted;
			this.is_duplicate_elimination = ms.IsDuplicateElimination;
			this.is_request_acknowledgement = ms.IsRequestAcknowledgement;
			this.is_request_signed_acknowledgement = ms.IsRequestSignedAcknowledgement;
			this.max_number_retries = ms.MaxNumberRetries;
			this.retry_wait_time_seconds = ms.RetryWaitTimeSeconds;
		}
		public void populateToUL(ULMessageInfoEbxml ms)
		{
			// Requires message_info to be set, otherwise this throws NullReferenceException. The
			// parent writes into ms first, so the assignments below would overwrite any of these
			// members the parent also set.
			this.message_info.populateToUL(ms);
			ms.IsSigned = this.is_signed;
			ms.IsEncrypted = this.is_encrypted;
			ms.IsDuplicateElimination = this.is_duplicate_elimination;
			ms.IsRequestAcknowledgement = this.is_request_acknowledgement;
			ms.IsRequestSignedAcknowledgement = this.is_request_signed_acknowledgement;
			ms.MaxNumberRetries = this.max_number_retries;
			ms.RetryWaitTimeSeconds = this.retry_wait_time_seconds;
		}
	}
}
