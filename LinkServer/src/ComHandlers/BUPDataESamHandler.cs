/*
 * Connects BupDataApplicationAdapter to a database that is configured on the adapter satellite, so
 * that ESamHandler can save incoming messages through it. The constructor validates the
 * configuration, builds the connection string, records the provider and creates the adapter.
 * TestConnection uses the same connection string and provider to open and close a plain
 * connection.
 */
using System.Data.Common;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class BUPDataESamHandler : ESamHandler
    {
        private readonly string _connectionString;
        private readonly DatabaseType _provider;

        /// <summary>
        /// Throws InvalidConfigurationException when the adapter or its DBConnection is null,
        /// before anything is created.
        /// </summary>
        public BUPDataESamHandler(ULAdapterSatelliteBUPData adapter)
        {
           
            if (adapter == null)
            {
                throw new InvalidConfigurationException("ULadapterProfil object was null");
            }

            if (adapter.DBConnection == null)
            {
                throw new InvalidConfigurationException("ULadapterProfil.DBConnection object was null");
            }

            _connectionString = ConnectionStringCreator.CreateConnectionString(adapter.DBConnection);
            _provider = adapter.DBConnection.Provider;
            
            // The provider is passed to the adapter as the string form from DBProviderConverter,
            // together with the institution id from the satellite settings.
            _applicationAdapter = new BupDataApplicationAdapter(_connectionString, DBProviderConverter.ToString(_provider), adapter.BupInstitutionId);
          
        }

        public void TestConnection()
        {
            // GetFactory throws if the provider name is not registered, and Open throws if the
            // database cannot be reached; both exceptions reach the caller.
            DbProviderFactory factory = DbProviderFactories.GetFactory(DBProviderConverter.ToString(_provider));
            using (DbConnection dbConnection = factory.CreateConnection())
            {
                dbConnection.ConnectionString = _connectionString;
                dbConnection.Open();
                dbConnection.Close();
            }
        }

        private readonly BupDataApplicationAdapter _applicationAdapter;

        protected override IApplicationAdapter Adapter
        {
            get { return _applicationAdapter; }
        }
    }
}
