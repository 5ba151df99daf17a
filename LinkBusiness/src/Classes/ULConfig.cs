using System;
using System.Collections.ObjectModel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// One connection the admin GUI can log in through: straight to a Link database, or to a
    /// Link server's web service, as ConnectionType says.
    /// </summary>
    [Serializable]
    [Cloneable]
    public class ServiceConnection
    {
        public ServiceConnection()
        {
            ConnectionType = ConnectionType.DBConnection;
            ULDBConnection = new ULDBConnection();
            WSConnection = new ULWSConnection();
        }

        public string Name { get; set; }

        public ConnectionType ConnectionType { get; set; }

        public ULDBConnection ULDBConnection { get; set; }

        public ULWSConnection WSConnection { get; set; }

        /// <summary>
        /// The connection the login dialog selects first.
        /// </summary>
        public bool UseAsDefault { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The admin GUI's user settings: the connections it offers at login.
    /// </summary>
    [Serializable]
    public class ULConfig
    {
        public ULConfig()
        {
            ServiceConnections = new ObservableCollection<ServiceConnection>();
        }

        public ObservableCollection<ServiceConnection> ServiceConnections { get; set; }
    }
}
