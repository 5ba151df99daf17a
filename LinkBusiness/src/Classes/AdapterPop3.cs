/*
 * Defines the editable adapter settings for each connection kind, plus the plain transfer objects
 * ("satellite" adapters) they convert into. Each editable class raises a property-changed
 * notification from its setters only when the value actually changes. Most classes also answer
 * per-property validation questions through IDataErrorInfo. An implicit operator turns each
 * editable class into its matching satellite type, so callers can assign one to the other without
 * writing any mapping code. The satellite types are bare data contracts, and ULAdapterSatellite
 * bundles one slot for each of them.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes 
{
	using System;
	using System.IO;
	using System.Runtime.Serialization;
	using System.Windows;
	using System.Xml.Serialization;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

	#region ULadapterPop3
	/// <summary>
	/// Editable POP3 settings; all four properties are data members and validated individually
	/// through the indexer below.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULadapterPop3 : NotifyPropertyChangedBase, System.ComponentModel.IDataErrorInfo
	{
		private string __username = null;
		private string __password = null;
		private string __server = null;
		/// <summary>
		/// Like every setter in this file, it skips the notification when the new value equals the
		/// stored one, so re-binding the same text raises no event.
		/// </summary>
		[DataMember]
		public string Username
		{
			get
			{
				return __username;
			}
			set
			{
				if (__username != value)
				{
					__username = value;
					this.NotifyPropertyChanged("Username");
				}
			}
		}
		[DataMember]
		public string Password
		{
			get
			{
				return __password;
			}
			set
			{
				if (__password != value)
				{
					__password = value;
					this.NotifyPropertyChanged("Password");
				}
			}
		}
		[DataMember]
		public string Server
		{
			get
			{
				return __server;
			}
			set
			{
				if (__server != value)
				{
					__server = value;
					this.NotifyPropertyChanged("Server");
				}
			}
		}
		[DataMember]
		public Int32 Port
		{
			get
			{
				return __port;
			}
			set
			{
				if (__port != value)
				{
					__port = value;
					this.NotifyPropertyChanged("Port");
				}
			}
		}
		/// <summary>
		/// Copies all four fields one-to-one into the satellite form, and a null adapter converts
		/// to null instead of throwing.
		/// </summary>
		public static implicit operator ULAdapterSatellitePop3(ULadapterPop3 adapter)
		{
			if (adapter == null)
				return null;
			return new ULAdapterSatellitePop3 { Username = adapter.Username, Password = adapter.Password, Server = adapter.Server, Port = adapter.Port };
		}
		/// <summary>
		/// Starts at 110, the standard POP3 port, so a fresh instance already passes the 1..65535
		/// port check.
		/// </summary>
		Int32 __port = 110;
		
		#region IDataErrorInfo Members

		/// <summary>
		/// Always null, so only the per-property indexer ever reports a problem.
		/// </summary>
		public string Error
		{
			get { return null; }
		}

		/// <summary>
		/// Returns a message for an invalid property and null when it is fine; any name not listed
		/// in the switch also yields null.
		/// </summary>
		[DoNotAutoTestMe]
		public string this[string columnName]
		{
			get 
			{
				String result = null;
				switch (columnName)
				{
					case "Port":
						result = ValidationHelper.NumericRange(__port, 1, 65535);
						break;
					case "Username":
						// The ?? makes the empty check win: a null or empty name reports that
						// error, and the length limit is checked only for non-empty text.
						result= ValidationHelper.StringNullOrEmpty(__username) ?? ValidationHelper.StringMaxLength(__username,DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
					case "Password":
						// Only the length is checked, so an empty or null password is accepted
						// here.
						result = ValidationHelper.StringMaxLength(__password, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
					case "Server":
						result = ValidationHelper.StringNullOrEmpty(__server) ?? ValidationHelper.StringMaxLength(__server, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
				}
				return result; 
			}
		}
		#endregion
	}
	#endregion

	#region ULadapterNoarkExchangeServer
	/// <summary>
	/// Holds just a port; it converts to a NoarkExchange adapter that points at localhost, and back
	/// again.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULadapterNoarkExchangeServer : NotifyPropertyChangedBase, System.ComponentModel.IDataErrorInfo
	{
		/// <summary>
		/// Defaults to 0, which is outside 1..65535, so a new instance fails port validation until
		/// a port is set.
		/// </summary>
		private Int32 __port;
		[DataMember]
		public Int32 Port
		{
			get
			{
				return __port;
			}
			set
			{
				if (__port != value)
				{
					__port = value;
					this.NotifyPropertyChanged("Port");
				}
			}
		}

		public static implicit operator ULAdapterSatelliteNoarkExchangeServer(ULadapterNoarkExchangeServer adapter)
		{
			if (adapter == null)
				return null;
			return new ULAdapterSatelliteNoarkExchangeServer { Port = adapter.__port };
		}

		public static implicit operator ULadapterNoarkExchange(ULadapterNoarkExchangeServer adapter)
		{
			if (adapter == null)
				return null;
			return new ULadapterNoarkExchange { Port = adapter.__port, Server="localhost" };
		}

		/// <summary>
		/// Only the port survives this direction; Server and Path of the source are dropped.
		/// </summary>
		public static implicit operator ULadapterNoarkExchangeServer(ULadapterNoarkExchange adapter)
		{
			if (adapter == null)
				return null;
			return new ULadapterNoarkExchangeServer { Port = adapter.Port };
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
				String result = null;
				switch (columnName)
				{
					case "Port":
						result = ValidationHelper.NumericRange(__port, 1, 65535);
						break;
				}
				return result;
			}
		}
		#endregion
	}
	#endregion

	#region ULadapterNoarkExchange
	/// <summary>
	/// Editable settings for an HTTP endpoint assembled from server, port and path; it is validated
	/// on Port and Server only.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULadapterNoarkExchange : NotifyPropertyChangedBase, System.ComponentModel.IDataErrorInfo
	{
		private String __server;
		[DataMember]
		public String Server
		{
			get { return __server; }
			// The equality test runs on the raw value before spaces are removed, e.g. " my host "
			// is stored as "myhost".
			set
			{
				if (__server != value)
				{
					__server = value;
					// A null server is stored as null, because the space removal is skipped for
					// it.
					if (__server != null)
						__server = __server.Replace(" ", "");
					this.NotifyPropertyChanged("Server");
				}
			}
		}

		private Int32 __port;
		[DataMember]
		public Int32 Port
		{
			get
			{
				return __port;
			}
			set
			{
				if (__port != value)
				{
					__port = value;
					this.NotifyPropertyChanged("Port");
				}
			}
		}

		private String __path;
		[DataMember]
		public String Path
		{
			get { return __path; }
			set
			{
				if (__path != value)
				{
					__path = value;
					this.NotifyPropertyChanged("Path");
				}
			}
		}

		public String Url
		{
			get { return String.Format("http://{0}:{1}/{2}", this.Server, this.Port, this.Path); }
		}

		/// <summary>
		/// The satellite's Url is set only when Server is non-null; otherwise it stays null, which
		/// the satellite-to-server conversion further down treats as no adapter.
		/// </summary>
		public static implicit operator ULAdapterSatelliteNoarkExchange(ULadapterNoarkExchange adapter)
		{
			if (adapter == null)
				return null;
			var result = new ULAdapterSatelliteNoarkExchange();
			if (adapter.Server != null)
				result.Url = adapter.Url;
			return result;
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
				String result = null;
				switch (columnName)
				{
					case "Port":
						result = ValidationHelper.NumericRange(__port, 1, 65535);
						break;
					case "Server":
						result = ValidationHelper.StringNullOrEmpty(__server) ?? ValidationHelper.StringMaxLength(__server, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
				}
				return result;
			}
		}
		#endregion
	}
	#endregion

	#region ULadapterExternalClient
	/// <summary>
	/// Both credentials are required here, unlike POP3 where only the username must be present.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULadapterExternalClient : NotifyPropertyChangedBase, System.ComponentModel.IDataErrorInfo
	{
		private String __username;
		[DataMember]
		public String Username
		{
			get { return __username; }
			set
			{
				if (__username != value)
				{
					__username = value;
					this.NotifyPropertyChanged("Username");
				}
			}
		}

		private String __password;
		[DataMember]
		public String Password
		{
			get { return __password; }
			set
			{
				if (__password != value)
				{
					__password = value;
					this.NotifyPropertyChanged("Password");
				}
			}
		}

		public static implicit operator ULAdapterSatelliteExternalClient(ULadapterExternalClient adapter)
		{
			if (adapter == null)
				return null;
			return new ULAdapterSatelliteExternalClient { Username = adapter.Username, Password = adapter.Password };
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
				String result = null;
				switch (columnName)
				{
					case "Username":
						result = ValidationHelper.StringNullOrEmpty(__username) ?? ValidationHelper.StringMaxLength(__username, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
					case "Password":
						result = ValidationHelper.StringNullOrEmpty(__password) ?? ValidationHelper.StringMaxLength(__password, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
				}
				return result;
			}
		}
		#endregion
	}
	#endregion
	
	#region ULadapterHspro
	
	/// <summary>
	/// No validation: the database connection is created lazily, and the web service credentials
	/// are plain notifying fields.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	[XmlRoot(ElementName = "AdapterHspro")]
	public class ULadapterHspro : NotifyPropertyChangedBase
	{
		private ULDBConnection __dbConnection;
		[DataMember]
		public ULDBConnection DBConnection
		{
			// The first read creates a connection object named "HsPro", so this getter never hands
			// back null, even after null has been assigned.
			get
			{
				if (__dbConnection == null)
				{
					__dbConnection = new ULDBConnection("HsPro");
				}
				return __dbConnection;
			}
			// This setter does not compare with the stored value, so assigning the same connection
			// still raises the notification.
			set
			{
				__dbConnection = value;
				NotifyPropertyChanged("DBConnection");
			}
		}

		private String __webserviceUsername = null;
		[DataMember]
		public String WebserviceUsername
		{
			get
			{
				return __webserviceUsername;
			}
			set
			{
				if (__webserviceUsername != value)
				{
					__webserviceUsername = value;
					this.NotifyPropertyChanged("WebserviceUsername");
				}
			}
		}

		private String __webservicePassword = null;
		[DataMember]
		public String WebservicePassword
		{
			get
			{
				return __webservicePassword;
			}
			set
			{
				if (__webservicePassword != value)
				{
					__webservicePassword = value;
					this.NotifyPropertyChanged("WebservicePassword");
				}
			}
		}

		/// <summary>
		/// Reads DBConnection through its getter, so the lazy default is created here if nothing
		/// was assigned; the web service credentials are not carried over.
		/// </summary>
		public static implicit operator ULAdapterSatelliteHsPro(ULadapterHspro adapter)
		{
			if (adapter == null)
				return null;
			return new ULAdapterSatelliteHsPro { DBConnection = adapter.DBConnection };
		}
	}
	#endregion
	#region ULadapterProfil
	
	/// <summary>
	/// Same lazy-connection pattern as the HsPro adapter, using the name "Profil" and with no extra
	/// fields.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	[XmlRoot(ElementName = "AdapterProfil")]
	public class ULadapterProfil : NotifyPropertyChangedBase
	{
		private ULDBConnection __dbConnection;
		[DataMember]
		public ULDBConnection DBConnection
		{
			get
			{
				if (__dbConnection == null)
				{
					__dbConnection = new ULDBConnection("Profil");
				}
				return __dbConnection;
			}
			set
			{
				__dbConnection = value;
				NotifyPropertyChanged("DBConnection");
			}
		}
		public static implicit operator ULAdapterSatelliteProfil(ULadapterProfil adapter)
		{
			if (adapter == null)
				return null;
			return new ULAdapterSatelliteProfil { DBConnection = adapter.DBConnection };
		}
	}
	#endregion
	#region ULadapterBupdata
	
	/// <summary>
	/// Adds a required institution id to the lazily created "Bupdata" connection; only the id is
	/// validated.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	[XmlRoot(ElementName = "AdapterBupdata")]
	public class ULadapterBupdata : NotifyPropertyChangedBase, System.ComponentModel.IDataErrorInfo
	{
		private string __bupInstitutionId;
		[DataMember]
		public string BupInstitutionId
		{
			get
			{
				return __bupInstitutionId;
			}
			set
			{
				if (__bupInstitutionId != value)
				{
					__bupInstitutionId = value;
					this.NotifyPropertyChanged("BupInstitutionId");
				}
			}
		}

		private ULDBConnection __dbConnection;
		[DataMember]
		public ULDBConnection DBConnection
		{
			get
			{
				if (__dbConnection == null)
				{
					__dbConnection = new ULDBConnection("Bupdata");
				}
				return __dbConnection;
			}
			set
			{
				__dbConnection = value;
				NotifyPropertyChanged("DBConnection");
			}
		}

		/// <summary>
		/// Carries both the id and the connection, the latter possibly created on the spot by the
		/// getter.
		/// </summary>
		public static implicit operator ULAdapterSatelliteBUPData(ULadapterBupdata adapter)
		{
			if (adapter == null)
				return null;
			return new ULAdapterSatelliteBUPData { BupInstitutionId=adapter.BupInstitutionId, DBConnection = adapter.DBConnection };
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
				String result = null;
				switch (columnName)
				{
					case "BupInstitutionId":
						result = ValidationHelper.StringNullOrEmpty(__bupInstitutionId) ?? ValidationHelper.StringMaxLength(__bupInstitutionId, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
				}
				return result;
			}
		}
		#endregion
	}
	#endregion
	#region ULadapterOpus
	
	/// <summary>
	/// Same lazy-connection pattern, using the name "Opus".
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	[XmlRoot(ElementName = "AdapterOpus")]
	public class ULadapterOpus : NotifyPropertyChangedBase
	{
		private ULDBConnection __dbConnection;
		[DataMember]
		public ULDBConnection DBConnection
		{
			get
			{
				if (__dbConnection == null)
				{
					__dbConnection = new ULDBConnection("Opus");
				}
				return __dbConnection;
			}
			set
			{
				__dbConnection = value;
				NotifyPropertyChanged("DBConnection");
			}
		}
		public static implicit operator ULAdapterSatelliteOpus(ULadapterOpus adapter)
		{
			if (adapter == null)
				return null;
			return new ULAdapterSatelliteOpus { DBConnection = adapter.DBConnection };
		}
	}
	#endregion

	#region ULadapterOpusWs
	/// <summary>
	/// Mirrors the NoarkExchange adapter's server, port, path and Url, but its Server setter keeps
	/// spaces as typed.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	[XmlRoot(ElementName="AdapterOpusWs")]
	public class ULadapterOpusWs : NotifyPropertyChangedBase, System.ComponentModel.IDataErrorInfo
	{
		private string __server;
		[DataMember]
		public string Server
		{
			get { return __server; }
			set { if (__server != value) { __server = value; this.NotifyPropertyChanged("Server"); } }
		}

		private Int32 __port;
		[DataMember]
		public Int32 Port
		{
			get
			{
				return __port;
			}
			set
			{
				if (__port != value)
				{
					__port = value;
					this.NotifyPropertyChanged("Port");
				}
			}
		}

		private String __path;
		[DataMember]
		public String Path
		{
			get { return __path; }
			set
			{
				if (__path != value)
				{
					__path = value;
					this.NotifyPropertyChanged("Path");
				}
			}
		}

		public String Url
		{
			get { return String.Format("http://{0}:{1}/{2}", this.Server, this.Port, this.Path); }
		}

		/// <summary>
		/// As with NoarkExchange, the satellite receives Url only when Server is set, and a null
		/// Server leaves Url null.
		/// </summary>
		public static implicit operator ULAdapterSatelliteOpusWs(ULadapterOpusWs adapter)
		{
			if (adapter == null)
				return null;
			var result = new ULAdapterSatelliteOpusWs();
			if (adapter.Server != null)
				result.Url = adapter.Url;
			return result;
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
				String result = null;
				switch (columnName)
				{
					case "Port":
						result = ValidationHelper.NumericRange(__port, 1, 65535);
						break;
					case "Server":
						result = ValidationHelper.StringNullOrEmpty(__server) ?? ValidationHelper.StringMaxLength(__server, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
				}
				return result;
			}
		}
		#endregion
	}
	#endregion

	#region Satelite adapters
	
	/// <summary>
	/// Envelope carrying one slot per adapter kind together with a protocol type and an id.
	/// </summary>
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatellite
	{
		[DataMember]
		public Int32 OriginalAdapterId { get; set; }
		[DataMember]
		public enumProtocolType ProtocolType { get; set; }

		[DataMember]
		public ULAdapterSatelliteSmtp AdapterSmtp { get; set; }
		[DataMember]
		public ULAdapterSatelliteFtp AdapterFtp { get; set; }
		[DataMember]
		public ULAdapterSatelliteHdd AdapterHdd { get; set; }
		[DataMember]
		public ULAdapterSatellitePop3 AdapterPop3 { get; set; }
		[DataMember]
		public ULAdapterSatelliteNoarkExchangeServer AdapterNoarkExchangeServer { get; set; }
		[DataMember]
		public ULAdapterSatelliteNoarkExchange AdapterNoarkExchange { get; set; }
		[DataMember]
		public ULAdapterSatelliteExternalClient AdapterExternalClient { get; set; }
		[DataMember]
		public ULAdapterSatelliteProfil AdapterProfil { get; set; }
		[DataMember]
		public ULAdapterSatelliteHsPro AdapterHsPro { get; set; }
		[DataMember]
		public ULAdapterSatelliteBUPData AdapterBUPData { get; set; }
		[DataMember]
		public ULAdapterSatelliteOpus AdapterOpus { get; set; }
		[DataMember]
		public ULAdapterSatelliteOpusWs AdapterOpusWs { get; set; }
	}
	/// <summary>
	/// Plain FTP transfer data; the security mode uses the Starksoft FTP library's protocol enum.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatelliteFtp
	{
		[DataMember]
		public String Username { get; set; }

		[DataMember]
		public String Password { get; set; }

		[DataMember]
		public String Server { get; set; }

		[DataMember]
		public Int32 Port { get; set; }

		[DataMember]
		public Starksoft.Net.Ftp.FtpSecurityProtocol Security { get; set; }

		[DataMember]
		public String Filename { get; set; }

		/// <summary>
		/// Nullable so that an absent timestamp is distinct from any real date.
		/// </summary>
		[DataMember]
		public DateTime? FileModifiedDate { get; set; }
	}
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatelliteSmtp
	{
		[DataMember]
		public String Username { get; set; }

		[DataMember]
		public String Password { get; set; }

		[DataMember]
		public String Server { get; set; }

		[DataMember]
		public Int32 Port { get; set; }
	}
	/// <summary>
	/// Plain local-directory transfer data.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatelliteHdd
	{
		[DataMember]
		public String Directory { get; set; }

		/// <summary>
		/// Flag paired with OverrideMessageType; the two are stored independently and nothing here
		/// ties one to the other.
		/// </summary>
		[DataMember]
		public bool IsOverrideMessageType { get; set; }

		[DataMember]
		public String OverrideMessageType { get; set; }

		[DataMember]
		public String FileName { get; set; }

		[DataMember]
		public DateTime? FileCreatedDate { get; set; }
	}
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatellitePop3
	{
		[DataMember]
		public String Username { get; set; }

		[DataMember]
		public String Password { get; set; }

		[DataMember]
		public String Server { get; set; }

		[DataMember]
		public Int32 Port { get; set; }
	}
	/// <summary>
	/// Port-only satellite that converts to and from the URL-based NoarkExchange satellite.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatelliteNoarkExchangeServer
	{
		[DataMember]
		public Int32 Port { get; set; }

		public static implicit operator ULAdapterSatelliteNoarkExchange(ULAdapterSatelliteNoarkExchangeServer adapter)
		{
			if (adapter == null)
				return null;
			return new ULadapterNoarkExchange { Server = "localhost", Port = adapter.Port };
		}
		public static implicit operator ULAdapterSatelliteNoarkExchangeServer(ULAdapterSatelliteNoarkExchange adapter)
		{
			// A missing adapter or a missing Url gives null; other Url text is parsed by Uri.
			if (adapter == null || adapter.Url==null)
				return null;
			return new ULadapterNoarkExchangeServer {  Port = new Uri(adapter.Url).Port };
		}
	}
	/// <summary>
	/// Carries the whole endpoint as a single URL string.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatelliteNoarkExchange
	{
		[DataMember]
		public String Url { get; set; }
	}
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatelliteExternalClient
	{
		[DataMember]
		public String Username { get; set; }

		[DataMember]
		public String Password { get; set; }
	}
	
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatelliteProfil
	{
		[DataMember]
		public ULDBConnection DBConnection { get; set; }
	}
		
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatelliteHsPro
	{
		[DataMember]
		public ULDBConnection DBConnection { get; set; }
	}
	
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatelliteBUPData
	{
		[DataMember]
		public string BupInstitutionId { get; set; }

		[DataMember]
		public ULDBConnection DBConnection { get; set; }
	}
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatelliteOpus
	{
		[DataMember]
		public ULDBConnection DBConnection { get; set; }
	}
	
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULAdapterSatelliteOpusWs
	{
		[DataMember]
		public String Url { get; set; }
	}
	#endregion
}
