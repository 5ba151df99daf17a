/*
 * Models one message adapter's configuration. ULadapter carries an id, a protocol type and one
 * settings object per protocol kind, and the protocol type decides which of those settings objects
 * is meaningful. The FTP, SMTP and hard-disk classes here follow the same pattern as the
 * container: private fields with defaults, properties that notify only on a real change, an
 * IDataErrorInfo indexer that validates by property name, and an implicit conversion to a matching
 * satellite class. Converting a ULadapter to ULAdapterSatellite converts each settings object in
 * turn, so a caller gets a whole satellite tree from one assignment.
 */
using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.ComponentModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/// <summary>
	/// Unique Link Adapter Settings
	/// Holding adapter settings
	/// </summary>
    [DataContract(Namespace = DataCommon.ULClassesDataContractNamespace)]
    [Serializable]
    public class ULadapter : NotifyPropertyChangedBase
    {
        /// <summary>
        /// __protocolType holds the enum's zero value until it is set, so EnvelopeType is computed
        /// from that value on a fresh adapter.
        /// </summary>
        private int __adapterId;
        private enumProtocolType __protocolType;
        /// <summary>
        /// Each per-protocol field starts null and is filled on first read by its property getter.
        /// Its property is a DataMember with IsRequired false, so data lacking that member still
        /// deserializes; the field stays null and the getter then supplies an empty object.
        /// </summary>
        private ULadapterFtp __adapterFtp;
        private ULadapterSmtp __adapterSmtp;
        private ULadapterHdd __adapterHdd;
        private ULadapterPop3 __adapterPop3;
        private ULadapterNoarkExchange __adapterNoarkExchange;
        private ULadapterNoarkExchangeServer __adapterNoarkExchangeServer;
        private ULadapterExternalClient __adapterExternalClient;
        private ULadapterHspro __adapterHspro;
        private ULadapterProfil __adapterProfil;
        private ULadapterBupdata __adapterBupdata;
        private ULadapterOpus __adapterOpus;
        private ULadapterOpusWs __adapterOpusWs;

        /// <summary>
        /// The ID of the Adapter
        /// </summary>
        [DataMember]
        public int AdapterId
        {
            get { return this.__adapterId; }
            set
            {
                // Every setter in this file follows this compare-then-store pattern: a repeated
                // write of the same value is ignored and raises no notification.
                if (this.__adapterId != value)
                {
                    this.__adapterId = value;
                    this.NotifyPropertyChanged("AdapterId");
                }
            }
        }

		/// <summary>
		/// Type of protocol to determine the adapter settings.
		/// The value of this property determines what adapter settings is valid.
		/// </summary>
        [DataMember]
        public enumProtocolType ProtocolType
        {
            // Changing ProtocolType changes what EnvelopeType reports but leaves every settings
            // object untouched, so values entered for an earlier protocol stay on the adapter.
            get { return this.__protocolType; }
            set
            {
                if (this.__protocolType != value)
                {
                    this.__protocolType = value;
                    this.NotifyPropertyChanged("ProtocolType");
                }
            }
        }

        /// <summary>
        /// Gets the envelope type, EdiStor if an edi/stor protocol type is selected, otherwise MIME
        /// </summary>
        public enumEnvelopeType EnvelopeType
        {
            get
            {
                // EDIStor and CustomEdiStor both map to the EdiStor envelope, and any other
                // protocol value, including the unset zero value, falls through to MIME.
                // EnvelopeType has no DataMember, so it is recomputed from ProtocolType on each
                // read instead of being serialized.
                switch (ProtocolType)
                {
                    case enumProtocolType.EDIStor:
                    case enumProtocolType.CustomEdiStor:
                        return enumEnvelopeType.EdiStor;
                }
                return enumEnvelopeType.MIME;
            }
        }

        /// <summary>
        /// Storage for FTP adapter related settings
        /// </summary>
        [DataMember(IsRequired = false)]
        public ULadapterFtp AdapterFtp
        {
            get
            {
                // Lazy creation means this getter never returns null. A missing or null-assigned
                // value is replaced by a fresh empty ULadapterFtp on the next read, and that
                // creation raises no change notification. The same holds for each settings getter
                // below.
                if (this.__adapterFtp == null)
                    this.__adapterFtp = new ULadapterFtp();
                return this.__adapterFtp;
            }
            set
            {
                // Assigning null is allowed and notifies. The getter then supplies a new empty
                // object, so the earlier settings are not recoverable.
                if (this.__adapterFtp != value)
                {
                    this.__adapterFtp = value;
                    this.NotifyPropertyChanged("AdapterFtp");
                }
            }
        }

        /// <summary>
        /// Storage for SMTP adapter related settings
        /// </summary>
        [DataMember(IsRequired = false)]
        public ULadapterSmtp AdapterSmtp
        {
            get
            {
                if (this.__adapterSmtp == null)
                    this.__adapterSmtp = new ULadapterSmtp();
                return this.__adapterSmtp;
            }
            set
            {
                if (this.__adapterSmtp != value)
                {
                    this.__adapterSmtp = value;
                    this.NotifyPropertyChanged("AdapterSmtp");
                }
            }
        }

        /// <summary>
        /// Storage for Hdd adapter related settings
        /// </summary>
        [DataMember(IsRequired = false)]
        public ULadapterHdd AdapterHdd
        {
            get
            {
                if (this.__adapterHdd == null)
                    this.__adapterHdd = new ULadapterHdd();
                return this.__adapterHdd;
            }
            set
            {
                if (this.__adapterHdd != value)
                {
                    this.__adapterHdd = value;
                    this.NotifyPropertyChanged("AdapterHdd");
                }
            }
        }

        /// <summary>
        /// Storage for Pop3 adapter related settings
        /// </summary>
        [DataMember(IsRequired = false)]
        public ULadapterPop3 AdapterPop3
        {
            get
            {
                if (this.__adapterPop3 == null)
                    this.__adapterPop3 = new ULadapterPop3();
                return this.__adapterPop3;
            }
            set
            {
                if (this.__adapterPop3 != value)
                {
                    this.__adapterPop3 = value;
                    this.NotifyPropertyChanged("AdapterPop3");
                }
            }
        }

		/// <summary>
		/// Storage for Noark Exchange adapter related settings
		/// </summary>
        [DataMember(IsRequired = false)]
        public ULadapterNoarkExchange AdapterNoarkExchange
        {
            get
            {
                if (this.__adapterNoarkExchange == null)
                    this.__adapterNoarkExchange = new ULadapterNoarkExchange();
                return this.__adapterNoarkExchange;
            }
            set
            {
                if (this.__adapterNoarkExchange != value)
                {
                    this.__adapterNoarkExchange = value;
                    this.NotifyPropertyChanged("AdapterNoarkExchange");
                }
            }
        }

		/// <summary>
		/// Storage for Noark Exchange Server adapter related settings
		/// </summary>
        [DataMember(IsRequired = false)]
        public ULadapterNoarkExchangeServer AdapterNoarkExchangeServer
        {
            get
            {
                if (this.__adapterNoarkExchangeServer == null)
                    this.__adapterNoarkExchangeServer = new ULadapterNoarkExchangeServer();
                return this.__adapterNoarkExchangeServer;
            }
            set
            {
                if (this.__adapterNoarkExchangeServer != value)
                {
                    this.__adapterNoarkExchangeServer = value;
                    this.NotifyPropertyChanged("AdapterNoarkExchangeServer");
                }
            }
        }

		/// <summary>
		/// Storage for External Client adapter related settings
		/// </summary>
        [DataMember(IsRequired = false)]
        public ULadapterExternalClient AdapterExternalClient
        {
            get
            {
                if (this.__adapterExternalClient == null)
                    this.__adapterExternalClient = new ULadapterExternalClient();
                return this.__adapterExternalClient;
            }
            set
            {
                if (this.__adapterExternalClient != value)
                {
                    this.__adapterExternalClient = value;
                    this.NotifyPropertyChanged("AdapterExternalClient");
                }
            }
        }

        /// <summary>
        /// Storage for Hspro adapter related settings
        /// </summary>
        [DataMember(IsRequired = false)]
        public ULadapterHspro AdapterHspro
        {
            get
            {
                if (this.__adapterHspro == null)
                    this.__adapterHspro = new ULadapterHspro();
                return this.__adapterHspro;
            }
            set
            {
                if (this.__adapterHspro != value)
                {
                    this.__adapterHspro = value;
                    this.NotifyPropertyChanged("AdapterHspro");
                }
            }
        }

		/// <summary>
		/// Storage for Profil adapter related settings
		/// </summary>
        [DataMember(IsRequired = false)]
        public ULadapterProfil AdapterProfil
        {
            get
            {
                if (this.__adapterProfil == null)
                    this.__adapterProfil = new ULadapterProfil();
                return this.__adapterProfil;
            }
            set
            {
                if (this.__adapterProfil != value)
                {
                    this.__adapterProfil = value;
                    this.NotifyPropertyChanged("AdapterProfil");
                }
            }
        }

        /// <summary>
        /// Storage for Bupdata adapter related settings
        /// </summary>
        [DataMember(IsRequired = false)]
        public ULadapterBupdata AdapterBupdata
        {
            get
            {
                if (this.__adapterBupdata == null)
                    this.__adapterBupdata = new ULadapterBupdata();
                return this.__adapterBupdata;
            }
            set
            {
                if (this.__adapterBupdata != value)
                {
                    this.__adapterBupdata = value;
                    this.NotifyPropertyChanged("AdapterBupdata");
                }
            }
        }

        /// <summary>
        /// Storage for Opus adapter related settings
        /// </summary>
        [DataMember(IsRequired = false)]
        public ULadapterOpus AdapterOpus
        {
            get
            {
                if (this.__adapterOpus == null)
                    this.__adapterOpus = new ULadapterOpus();
                return this.__adapterOpus;
            }
            set
            {
                if (this.__adapterOpus != value)
                {
                    this.__adapterOpus = value;
                    this.NotifyPropertyChanged("AdapterOpus");
                }
            }
        }

		/// <summary>
		/// Storage for OPUS Web Service adapter related settings
		/// </summary>
		[DataMember(IsRequired = false)]
		public ULadapterOpusWs AdapterOpusWs
		{
			get
			{
				if (this.__adapterOpusWs == null)
					this.__adapterOpusWs = new ULadapterOpusWs();
				return this.__adapterOpusWs;
			}
			set
			{
				if (this.__adapterOpusWs != value)
				{
					this.__adapterOpusWs = value;
					this.NotifyPropertyChanged("AdapterOpusWs");
				}
			}
		}

        /// <summary>
        /// Implicitly convert to satellite class
        /// </summary>
        /// <param name="adapter">the adapter object to convert</param>
        /// <returns>the converted object</returns>
        public static implicit operator ULAdapterSatellite(ULadapter adapter)
        {
            // A null adapter converts to null instead of throwing.
            if (adapter == null)
                return null;

            // AdapterId goes to OriginalAdapterId and ProtocolType is copied as is. Each cast
            // calls the settings class's own conversion operator; those for FTP, SMTP and hard
            // disk are defined below. Where a member is read through its getter, an unset settings
            // object is created and stored on the adapter first, so converting can also fill the
            // adapter's empty slots.
            return new ULAdapterSatellite
            {
                OriginalAdapterId = adapter.AdapterId,
                ProtocolType = adapter.ProtocolType,
                AdapterExternalClient = (ULAdapterSatelliteExternalClient)adapter.AdapterExternalClient,
                AdapterHdd = (ULAdapterSatelliteHdd)adapter.AdapterHdd,
                AdapterNoarkExchange = (ULAdapterSatelliteNoarkExchange)adapter.AdapterNoarkExchange,
                AdapterNoarkExchangeServer = (ULAdapterSatelliteNoarkExchangeServer)adapter.AdapterNoarkExchangeServer,
                AdapterPop3 = (ULAdapterSatellitePop3)adapter.AdapterPop3,
                AdapterSmtp = (ULAdapterSatelliteSmtp)adapter.AdapterSmtp,
                AdapterFtp = (ULAdapterSatelliteFtp)adapter.AdapterFtp,
                AdapterBUPData = (ULAdapterSatelliteBUPData)adapter.AdapterBupdata,
                AdapterHsPro = (ULAdapterSatelliteHsPro)adapter.AdapterHspro,
                AdapterProfil = (ULAdapterSatelliteProfil)adapter.AdapterProfil,
                AdapterOpus = (ULAdapterSatelliteOpus)adapter.AdapterOpus,
                AdapterOpusWs = (ULAdapterSatelliteOpusWs)adapter.__adapterOpusWs
			};
        }
    }

	/// <summary>
	/// FTP connection settings for an adapter, validated per property for an editor and convertible
	/// to ULAdapterSatelliteFtp.
	/// </summary>
	[DataContract(Namespace = DataCommon.ULClassesDataContractNamespace)]
	[Serializable]
	public class ULadapterFtp : NotifyPropertyChangedBase, IDataErrorInfo
	{
		private string __username;
		private string __password;
		private string __server;
		/// <summary>
		/// New instances default to port 21 and explicit TLS from the Starksoft FTP library's
		/// FtpSecurityProtocol; username, password and server start null.
		/// </summary>
		private int __port = 21;
		private Starksoft.Net.Ftp.FtpSecurityProtocol __security = Starksoft.Net.Ftp.FtpSecurityProtocol.Tls1Explicit;

		/// <summary>
		/// Username for authentication
		/// </summary>
		[DataMember]
		public string Username
		{
			get { return this.__username; }
			set
			{
				if (this.__username != value)
				{
					this.__username = value;
					this.NotifyPropertyChanged("Username");
				}
			}
		}

		/// <summary>
		/// Password for authentication
		/// </summary>
		[DataMember]
		public string Password
		{
			get { return this.__password; }
			set
			{
				if (this.__password != value)
				{
					this.__password = value;
					this.NotifyPropertyChanged("Password");
				}
			}
		}

		/// <summary>
		/// Enter the server address
		/// </summary>
		[DataMember]
		public string Server
		{
			get { return this.__server; }
			set
			{
				// Comparison is ordinal and case-sensitive, so assigning the same host in
				// different casing counts as a change and notifies.
				if (this.__server != value)
				{
					this.__server = value;
					this.NotifyPropertyChanged("Server");
				}
			}
		}

		/// <summary>
		/// Enter the server port
		/// </summary>
		[DataMember]
		public int Port
		{
			get { return this.__port; }
			set
			{
				if (this.__port != value)
				{
					this.__port = value;
					this.NotifyPropertyChanged("Port");
				}
			}
		}

		/// <summary>
		/// Security protocol
		/// </summary>
		[DataMember]
		public Starksoft.Net.Ftp.FtpSecurityProtocol Security
		{
			get { return this.__security; }
			set
			{
				if (this.__security != value)
				{
					this.__security = value;
					this.NotifyPropertyChanged("Security");
				}
			}
		}

        /// <summary>
        /// Implicitly convert to satellite class
        /// </summary>
        /// <param name="adapter">the adapter object to convert</param>
        /// <returns>the converted object</returns>
        public static implicit operator ULAdapterSatelliteFtp(ULadapterFtp adapter)
        {
            // A null source yields null rather than an exception.
            if (adapter == null)
                return null;

            // Copies all five FTP values, including the security protocol, into a new satellite
            // object. The strings are shared references and need no copying, because .NET strings
            // are immutable.
            return new ULAdapterSatelliteFtp()
            {
                Username = adapter.Username,
                Password = adapter.Password,
                Server = adapter.Server,
                Port = adapter.Port,
                Security = adapter.Security
            };
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// No whole-object error is reported; validation happens per property in the indexer.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        [DoNotAutoTestMe]
        public string this[string columnName]
        {
            // Read by binding editors under IDataErrorInfo with the bound property's name; it
            // returns a message string or null.
            get
            {
                string validationResult = null;
                // Server is required and limited to 255 characters, while Username and Password
                // get only the length limit. Security has no case, so it always validates as null.
                switch (columnName)
                {
                    case "Server":
                        validationResult = ValidationHelper.StringNullOrEmpty(this.__server) ?? ValidationHelper.StringMaxLength(this.__server, DataCommon.DefaultColumnLengthNvarchar255Unicode);
                        break;
                    case "Port":
                        // Port must be 1 to 65535, so the default 21 is in range and 0 is not.
                        validationResult = ValidationHelper.NumericRange(this.__port, 1, 65535);
						break;
					case "Username":
						// A null or empty Username meets only the length check, so it raises no
						// message.
						validationResult = ValidationHelper.StringMaxLength(this.__username, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
					case "Password":
						validationResult = ValidationHelper.StringMaxLength(this.__password, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
                }
                return validationResult;
            }
        }

        #endregion
    }

	/// <summary>
	/// SMTP server settings for an adapter, with the same validation shape as ULadapterFtp but an
	/// SSL flag in place of an FTP security protocol.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = DataCommon.ULClassesDataContractNamespace)]
	public class ULadapterSmtp : NotifyPropertyChangedBase, IDataErrorInfo
	{
		private string __username;
		private string __password;
		private string __server;
		/// <summary>
		/// New instances default to port 25 with SSL off; the other fields start null.
		/// </summary>
		private int __port = 25;
		private bool __enableSsl;

		/// <summary>
		/// Username for authentication
		/// </summary>
		[DataMember]
		public string Username
		{
			get { return this.__username; }
			set
			{
				if (this.__username != value)
				{
					this.__username = value;
					this.NotifyPropertyChanged("Username");
				}
			}
		}

		/// <summary>
		/// Password for authentication
		/// </summary>
		[DataMember]
		public string Password
		{
			get { return this.__password; }
			set
			{
				if (this.__password != value)
				{
					this.__password = value;
					this.NotifyPropertyChanged("Password");
				}
			}
		}

		/// <summary>
		/// Enter the server address
		/// </summary>
		[DataMember]
		public string Server
		{
			get { return this.__server; }
			set
			{
				if (this.__server != value)
				{
					this.__server = value;
					this.NotifyPropertyChanged("Server");
				}
			}
		}

		/// <summary>
		/// Enter the server port
		/// </summary>
		[DataMember]
		public int Port
		{
			get { return this.__port; }
			set
			{
				if (this.__port != value)
				{
					this.__port = value;
					this.NotifyPropertyChanged("Port");
				}
			}
		}

		/// <summary>
		/// Enable SSL
		/// </summary>
		[DataMember]
		public bool EnableSsl
		{
			get { return this.__enableSsl; }
			set
			{
				if (this.__enableSsl != value)
				{
					this.__enableSsl = value;
					this.NotifyPropertyChanged("EnableSsl");
				}
			}
		}

        /// <summary>
        /// Implicitly convert to satellite class
        /// </summary>
        /// <param name="adapter">the adapter object to convert</param>
        /// <returns>the converted object</returns>
        public static implicit operator ULAdapterSatelliteSmtp(ULadapterSmtp adapter)
        {
            // Null maps to null, matching the other conversions in this file.
            if (adapter == null)
                return null;

            return new ULAdapterSatelliteSmtp()
            {
                Username = adapter.Username,
                Password = adapter.Password,
                Server = adapter.Server,
                Port = adapter.Port
            };
        }

		#region IDataErrorInfo Members

		public string Error
		{
			get { return null; }
		}

		[DoNotAutoTestMe]
		public string this[string columnName]
		{
			get
			{
				// The result stays null for any unlisted property, EnableSsl included, so that
				// flag never produces a validation message.
				string validationResult = null;
				switch (columnName)
				{
					case "Server":
						// The empty check runs first, then the 255-character limit. ?? stops at
						// the first message found, so a server reports at most one problem at a
						// time.
						validationResult = ValidationHelper.StringNullOrEmpty(this.__server) ?? ValidationHelper.StringMaxLength(this.__server, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
					case "Port":
						// This is the same 1 to 65535 range as FTP; the default 25 is inside it.
						validationResult = ValidationHelper.NumericRange(this.__port, 1, 65535);
						break;
					case "Username":
						validationResult = ValidationHelper.StringMaxLength(this.__username, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
					case "Password":
						validationResult = ValidationHelper.StringMaxLength(this.__password, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
				}
				return validationResult;
			}
		}

		#endregion
	}

    /// <summary>
    /// Unique Link Adapter Hdd Settings
    /// </summary>
	[DataContract(Namespace = DataCommon.ULClassesDataContractNamespace)]
	[Serializable]
	public class ULadapterHdd : NotifyPropertyChangedBase, IDataErrorInfo
	{
		/// <summary>
		/// Hard-disk adapter state: a working directory, an optional message type override, and
		/// optional on-disk storage with its own directory. Every field starts at its type default,
		/// so both flags begin false and both directories null.
		/// </summary>
		private string __directory;
		private bool __is_override_message_type;
		private string __override_message_type;
        private bool __is_store_on_disk;
        private string __store_on_disk_directory;


		/// <summary>
		/// The directory on the harddisk
		/// </summary>
		[DataMember]
		public string Directory
		{
			get { return this.__directory; }
			set
			{
				if (this.__directory != value)
				{
					this.__directory = value;
					this.NotifyPropertyChanged("Directory");
				}
			}
		}

		/// <summary>
		/// true if the system is to use the override message type
		/// </summary>
		[DataMember]
		public bool IsOverrideMessageType
		{
			get { return this.__is_override_message_type; }
			set
			{
				if (this.__is_override_message_type != value)
				{
					this.__is_override_message_type = value;
					this.NotifyPropertyChanged("IsOverrideMessageType");
				}
			}
		}

		/// <summary>
		/// Type of Message to use. Example: CD, EBXML, MIME, EDI
		/// </summary>
		[DataMember]
		public string OverrideMessageType
		{
			get { return this.__override_message_type; }
			set
			{
				if (this.__override_message_type != value)
				{
					this.__override_message_type = value;
					this.NotifyPropertyChanged("OverrideMessageType");
				}
			}
		}

        /// <summary>
        /// Bool value indicating if the adapter should rename all incomming filenames
        /// to a GUID.PROTOCOLENVELOPETYPE format when they get placed on disk
        /// </summary>
        [DataMember]
        public bool IsStoreOnDisk
        {
            get { return this.__is_store_on_disk; }
            set
            {
                if (this.__is_store_on_disk != value)
                {
                    this.__is_store_on_disk = value;
                    this.NotifyPropertyChanged("IsStoreOnDisk");
                }
            }
        }

        /// <summary>
        /// The directory where the file should be stored on disk after creating a GUID as name having the lower case string of one of the enumeration text values of either enumEnvelopeFormat or enumProtocolType as the only extension. Example; GUID.STANDARD, GUID.CD, GUID.EDIMSG, GUID.EDISTOR etc.
        /// </summary>
        [DataMember]
        public string StoreOnDiskDirectory
        {
            get { return this.__store_on_disk_directory; }
            set
            {
                if (this.__store_on_disk_directory != value)
                {
                    this.__store_on_disk_directory = value;
                    this.NotifyPropertyChanged("StoreOnDiskDirectory");
                }
            }
        }

        /// <summary>
        /// Implicitly convert to satellite class
        /// </summary>
        /// <param name="adapter">the adapter object to convert</param>
        /// <returns>the converted object</returns>
        public static implicit operator ULAdapterSatelliteHdd(ULadapterHdd adapter)
        {
            if (adapter == null)
                return null;

            return new ULAdapterSatelliteHdd()
            {
                Directory = adapter.Directory,
                IsOverrideMessageType = adapter.IsOverrideMessageType,
                OverrideMessageType = adapter.OverrideMessageType
            };
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// There is no whole-object error, so a caller that wants to know whether the settings are
        /// usable must query each property name.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        [DoNotAutoTestMe]
        public string this[string columnName]
        {
            get
            {
                // Only Directory and OverrideMessageType are checked; StoreOnDiskDirectory and
                // both flags validate as null whatever their values.
                string validationResult = null;
                switch (columnName)
                {
                    case "Directory":
                        // Directory is required and uses the separate 1024-character limit
                        // constant, not the 255 one used for the other strings in this file.
                        validationResult = ValidationHelper.StringNullOrEmpty(this.__directory) ?? ValidationHelper.StringMaxLength(this.__directory, DataCommon.DefaultColumnLengthNvarchar1024Unicode);
                        break;
                    case "OverrideMessageType":
                        // The override type is required only while IsOverrideMessageType is true.
                        // With the flag on and OverrideMessageType null or empty, the indexer
                        // returns the Validation_SelectItemInList resource text; with the flag
                        // off, any value, even null, yields null.
                        if (this.IsOverrideMessageType)
                        {
                            if (string.IsNullOrEmpty(this.OverrideMessageType))
                                validationResult = Galbemex.Samhandling.Link.LinkBusiness.Classes.Properties.Resources.Validation_SelectItemInList;
                        }
                        break;
                }

                // Returning null for a property is what lets a bound editor clear an earlier error
                // on it once the value is corrected.
                return validationResult;
            }
        }

        #endregion
	}
}
