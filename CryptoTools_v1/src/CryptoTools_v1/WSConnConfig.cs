/*
 * Holds connection settings for a host endpoint and an optional proxy, with change notification
 * and per-field validation for data binding. Each property setter compares the new value with the
 * stored one and calls NotifyPropertyChanged only when they differ. The two passwords are stored
 * in public CryptoString fields, which XML serialization writes as Password and ProxyPassword
 * elements. The plain-string password properties are excluded from XML and read and write those
 * fields' Content. ToString reuses the same XML writing, and the indexer validates only Host,
 * Username and Port.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Text;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1
{
	public class WSConnConfig : NotifyPropertyChangedBase, IDataErrorInfo
	{
		/// <summary>
		/// Defaults are a one-minute timeout (60000 ms) with the proxy and both secure flags off,
		/// while Host, Username and Port stay null or zero until they are set.
		/// </summary>
		public WSConnConfig()
		{
			TimeoutMilliseconds = 60000;
			UseProxy = false;
			Secure = false;
			SecureProxy = false;
		}

		#region Fields

		private string __Host;
		private int __Port;
		private string _path;
		private string __Username;
		/// <summary>
		/// Public so XmlSerializer writes it under the element name Password, and the Password
		/// property below goes through its Content.
		/// </summary>
		[XmlElement(ElementName = "Password")]
		public CryptoString __Password = new CryptoString();
		private string __ProxyHost;
		private int __ProxyPort;
		private string __ProxyUsername;
		/// <summary>
		/// Serialized as ProxyPassword and accessed through the ProxyPassword property's Content.
		/// </summary>
		[XmlElement(ElementName = "ProxyPassword")]
		public CryptoString __ProxyPassword = new CryptoString();
		private bool __UseProxy;
		private int _timeoutMilliseconds;
		private bool _secure;
		private bool _secureProxy;

		#endregion Fields

		#region Methods

		/// <summary>
		/// Returns the XML that XMLHelper writes for this instance, not a short summary.
		/// </summary>
		public override string ToString()
		{
			StringBuilder retVal = new StringBuilder();

			XMLHelper.WriteToStringBuilder(retVal, this);

			return retVal.ToString();
		}

		#endregion Methods

		#region Properties

		public string Host
		{
			get { return __Host; }
			set
			{
				// Assigning an equal value raises no notification.
				if (__Host != value)
				{
					__Host = value;
					NotifyPropertyChanged("Host");
				}
			}
		}

		public int Port
		{
			get { return __Port; }
			set
			{
				if (__Port != value)
				{
					__Port = value;
					NotifyPropertyChanged("Port");
				}
			}
		}

		public string Path
		{
			get { return _path; }
			set
			{
				if (_path != value)
				{
					_path = value;
					NotifyPropertyChanged("Path");
				}
			}
		}

		public string Username
		{
			get { return __Username; }
			set
			{
				if (__Username != value)
				{
					__Username = value;
					NotifyPropertyChanged("Username");
				}
			}
		}

		/// <summary>
		/// Excluded from XML so the password is serialized only through the __Password field.
		/// </summary>
		[XmlIgnore]
		public string Password
		{
			get { return __Password.Content; }
			set
			{
				if (__Password.Content != value)
				{
					__Password.Content = value;
					NotifyPropertyChanged("Password");
				}
			}
		}
		public string ProxyHost
		{
			get { return __ProxyHost; }
			set
			{
				if (__ProxyHost != value)
				{
					__ProxyHost = value;
					NotifyPropertyChanged("ProxyHost");
				}
			}
		}

		public int ProxyPort
		{
			get { return __ProxyPort; }
			set
			{
				if (__ProxyPort != value)
				{
					__ProxyPort = value;
					NotifyPropertyChanged("ProxyPort");
				}
			}
		}

		public string ProxyUsername
		{
			get { return __ProxyUsername; }
			set
			{
				if (__ProxyUsername != value)
				{
					__ProxyUsername = value;
					NotifyPropertyChanged("ProxyUsername");
				}
			}
		}

		/// <summary>
		/// Excluded from XML, like Password, leaving __ProxyPassword as the serialized form.
		/// </summary>
		[XmlIgnore]
		public string ProxyPassword
		{
			get { return __ProxyPassword.Content; }
			set
			{
				if (__ProxyPassword.Content != value)
				{
					__ProxyPassword.Content = value;
					NotifyPropertyChanged("ProxyPassword");
				}
			}
		}

		public bool UseProxy
		{
			get { return __UseProxy; }
			set
			{
				if (__UseProxy != value)
				{
					__UseProxy = value;
					NotifyPropertyChanged("UseProxy");
				}
			}
		}

		/// <summary>
		/// Timeout in milliseconds.
		/// </summary>
		public int TimeoutMilliseconds
		{
			get { return _timeoutMilliseconds; }
			set
			{
				if (_timeoutMilliseconds != value)
				{
					_timeoutMilliseconds = value;
					NotifyPropertyChanged("TimeoutMilliseconds");
				}
			}
		}

		public bool Secure
		{
			get { return _secure; }
			set
			{
				if (_secure != value)
				{
					_secure = value;
					NotifyPropertyChanged("Secure");
				}
			}
		}

		public bool SecureProxy
		{
			get { return _secureProxy; }
			set
			{
				if (_secureProxy != value)
				{
					_secureProxy = value;
					NotifyPropertyChanged("SecureProxy");
				}
			}
		}

		/// <summary>
		/// The object-level error is always null, so only the per-column messages from the indexer
		/// are reported.
		/// </summary>
		public string Error
		{
			get { return null; }
		}

		/// <summary>
		/// Delegates to ValidationHelper for Host and Username emptiness and for Port within 1 to
		/// 65535; the default Port of 0 falls outside that range. Every other column name,
		/// including all proxy fields and the timeout, returns null, which IDataErrorInfo treats as
		/// no error.
		/// </summary>
		[DoNotAutoTestMe]
		public string this[string columnName]
		{
			get
			{
				string ret = null;
				switch (columnName)
				{
					case "Host": ret = ValidationHelper.StringNullOrEmpty(__Host); break;
					case "Username": ret = ValidationHelper.StringNullOrEmpty(__Username); break;
					case "Port": ret = ValidationHelper.NumericRange(__Port, 1, 65535); break;
				}
				return ret;
			}
		}

		#endregion Properties
	}
}
