/*
 * Holds the settings for one database connection as a bindable, serializable object.
 * Change-checked setters raise property-change notifications. The connection string and password
 * live inside public CryptoString fields, so serializers write those instead of the plain-text
 * properties. An IDataErrorInfo indexer reports empty required fields. CreateConnectionString and
 * PreviewConnectionString pass the whole object to ConnectionStringCreator, while CreateConnection
 * chooses the provider class from Provider.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using System.ComponentModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/samhandling/link/")]
    public class ULDBConnection : NotifyPropertyChangedBase, IDataErrorInfo, IDBConnection
    {
        #region Constructor

        /// <summary>
        /// Delegates with null, so Database stays unset while the provider defaults still apply.
        /// </summary>
        public ULDBConnection() : this(null) { }
        /// <summary>
        /// Only a non-empty name is copied into Database; null or "" leaves it null. Every instance
        /// starts as SQL Server, using separate fields rather than a full connection string.
        /// </summary>
        public ULDBConnection(string defaultDB)
        {
            if (String.IsNullOrEmpty(defaultDB) == false)
            {
                Database = defaultDB;
            }
            Provider = DatabaseType.MicrosoftSqlServer;
            UseConnectionString = false;
        }

        #endregion

        #region To/From String

        /// <summary>
        /// Returns the XML text that XMLHelper writes for this object, so it reflects the
        /// serialized members, including the CryptoString fields, rather than a readable connection
        /// string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder curSB = new StringBuilder();
            XMLHelper.WriteToStringBuilder(curSB, this);
            return curSB.ToString();
        }

        #endregion

        #region Simple Properties

        private DatabaseType __Provider;
        /// <summary>
        /// Hvilken databasetype?
        /// </summary>
        [DataMember]
        public DatabaseType Provider
        {
            get { return __Provider; }
            set
            {
                // Assigning the value it already holds does nothing and raises no notification;
                // every setter below has the same check.
                if (__Provider != value)
                {
                    __Provider = value;
                    NotifyPropertyChanged("Provider");
                }
            }
        }

        private bool __UseConnectionString;
        /// <summary>
        /// Bruk komplett connectionstring.
        /// </summary>
        [DataMember]
        public bool UseConnectionString
        {
            get { return __UseConnectionString; }
            set
            {
                if (__UseConnectionString != value)
                {
                    __UseConnectionString = value;
                    NotifyPropertyChanged("UseConnectionString");
                }
            }
        }
        /// <summary>
        /// Public so XmlSerializer writes the CryptoString under the element name ConnectionString,
        /// while the plain-text property below is ignored. The data contract carries it the same way.
        /// </summary>
        [XmlElement(ElementName = "ConnectionString"), DataMember(Name = "ConnectionString")]
        public CryptoString __ConnectionString = new CryptoString();
        /// <summary>
        /// Connectionstring.
        /// </summary>
        [XmlIgnore]
        public string ConnectionString
        {
            // Reads through to the CryptoString's Content. The backing field is created together
            // with the object, so this getter works right after construction.
            get { return __ConnectionString.Content; }
            set
            {
                if (__ConnectionString.Content != value)
                {
                    __ConnectionString.Content = value;
                    NotifyPropertyChanged("ConnectionString");
                }
            }
        }

        private string __Server;
        /// <summary>
        /// Databaseserveren.
        /// </summary>
        [DataMember]
        public string Server
        {
            get { return __Server; }
            set
            {
                if (__Server != value)
                {
                    __Server = value;
                    NotifyPropertyChanged("Server");
                }
            }
        }

        private string __Database;
        /// <summary>
        /// Databasen.
        /// </summary>
        [DataMember]
        public string Database
        {
            get { return __Database; }
            set
            {
                if (__Database != value)
                {
                    __Database = value;
                    NotifyPropertyChanged("Database");
                }
            }
        }

        private bool __UseWindowsAuthentication;
        /// <summary>
        /// True = Benytt aktuell windows-bruker.
        /// </summary>
        [DataMember]
        public bool UseWindowsAuthentication
        {
            get { return __UseWindowsAuthentication; }
            set
            {
                if (__UseWindowsAuthentication != value)
                {
                    __UseWindowsAuthentication = value;
                    NotifyPropertyChanged("UseWindowsAuthentication");
                }
            }
        }

        private string __Username;
        /// <summary>
        /// Brukernavnet som skal benytte seg av tilkoblingen.
        /// </summary>
        [DataMember]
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
        /// Serialized under the element and member name Password, in the same way as the connection
        /// string field. XmlSerializer skips the plain-text Password property below.
        /// </summary>
        [XmlElement(ElementName = "Password"), DataMember(Name = "Password")]
        public CryptoString __Password = new CryptoString();
        /// <summary>
        /// Passordet til tilkoblingen.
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

        /// <summary>
        /// Mirroring/Redundancy
        /// </summary>
        [DataMember]
        public string FailoverPartner { get; set; }

        /// <summary>
        /// Both builders pass this whole object to ConnectionStringCreator, so the result follows
        /// the current values of all properties set here.
        /// </summary>
        public string CreateConnectionString()
        {
            return ConnectionStringCreator.CreateConnectionString(this);
        }
        public string PreviewConnectionString()
        {
            return ConnectionStringCreator.PreviewConnectionString(this);
        }

        /// <summary>
        /// Only MicrosoftSqlServer yields a connection, a new SqlConnection. The three OleDb types
        /// and any other value fall through to the default and throw ArgumentOutOfRangeException.
        /// </summary>
        public System.Data.Common.DbConnection CreateConnection()
        {
            switch (this.Provider)
            {
                case DatabaseType.MicrosoftSqlServer:
                    return new System.Data.SqlClient.SqlConnection();
                case DatabaseType.OleDbDsn:
                case DatabaseType.OleDbFile:
                case DatabaseType.OleDbGeneric:
                default:
                    throw new ArgumentOutOfRangeException($"Unknown database type ({this.Provider}).");
            }
        }

        #endregion

        #region IDataErrorInfo Members

        /// <summary>
        /// Always null, so object-level validation never reports an error; per-field errors come
        /// only from the indexer.
        /// </summary>
        public string Error
        {
            get
            {
                return null;
            }
        }
        [DoNotAutoTestMe]
        public string this[string columnName]
        {
            get
            {
                string error = null;
                // Only Server, Database, Username and ConnectionString are checked, each for null
                // or empty via ValidationHelper; any other column, Password included, gets null.
                // The checks run whatever UseConnectionString or UseWindowsAuthentication says.
                // For example, an empty Username is reported even when Windows authentication is
                // on.
                switch (columnName)
                {
                    case "Server":
                        error = ValidationHelper.StringNullOrEmpty(__Server);
                        break;
                    case "Database":
                        error = ValidationHelper.StringNullOrEmpty(__Database);
                        break;
                    case "Username":
                        error = ValidationHelper.StringNullOrEmpty(__Username);
                        break;
                    case "ConnectionString":
                        error = ValidationHelper.StringNullOrEmpty(__ConnectionString.Content);
                        break;
                }
                return error;
            }
        }
        #endregion
    }
}
