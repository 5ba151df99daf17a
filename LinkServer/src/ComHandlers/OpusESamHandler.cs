/*
 * Connects eSam message handling to an Opus database through an Opus application adapter. The
 * constructor checks the settings, derives a connection string and provider from the configured
 * database connection, and builds the adapter once. The base class reaches that adapter through
 * the Adapter property, while TestConnection opens a plain provider connection with the same
 * string to prove the database can be reached.
 */
using System.Data.Common;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class OpusESamHandler : ESamHandler
    {
        private readonly string _connectionString;
        private readonly DatabaseType _provider;
        private readonly OpusApplicationAdapter _applicationAdapter;

        /// <summary>
        /// Throws InvalidConfigurationException when the settings or their DBConnection are null,
        /// so a handler is never built without an adapter.
        /// </summary>
        public OpusESamHandler(ULAdapterSatelliteOpus adapter)
        {
            if (adapter == null)
            {
                throw new InvalidConfigurationException("ULadapterOpus object was null");
            }

            if (adapter.DBConnection == null)
            {
                throw new InvalidConfigurationException("ULadapterOpus.DBConnection object was null");
            }

            _connectionString = ConnectionStringCreator.CreateConnectionString(adapter.DBConnection);
            _provider = adapter.DBConnection.Provider;
            _applicationAdapter = new OpusApplicationAdapter(_connectionString, DBProviderConverter.ToString(_provider));
        }

        /// <summary>
        /// Resolves the provider factory from the provider name string, then opens and closes one
        /// connection. A failure to open surfaces as the provider's own exception, and the using
        /// block disposes the connection either way.
        /// </summary>
        public void TestConnection()
        {
            DbProviderFactory providerFactory = DbProviderFactories.GetFactory(DBProviderConverter.ToString(_provider));

            using (DbConnection testConnection = providerFactory.CreateConnection())
            {
                testConnection.ConnectionString = _connectionString;
                testConnection.Open();
                testConnection.Close();
            }
        }

        /// <summary>
        /// The only link between the base ESamHandler and the Opus adapter built in the
        /// constructor.
        /// </summary>
        protected override IApplicationAdapter Adapter
        {
            get
            {
                return _applicationAdapter;
            }
        }
    }
}
