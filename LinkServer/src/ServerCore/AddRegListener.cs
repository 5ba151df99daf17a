/*
 * Keeps one process-wide host for the address registry web service. Start builds the host on the
 * configured port with a connection string to the server database, opens it, and sets Running only
 * after that; Stop closes it on shutdown.
 */
#region

using System;
using System.Data.SqlClient;
using System.ServiceModel;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryService;

#endregion

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore {
  // ReSharper disable InconsistentNaming

  public static class AddRegListener {
    /// <summary>
    /// _host and _running are static and shared by every caller. If Open throws, _running keeps its
    /// earlier value.
    /// </summary>
    private static ServiceHost _host;

    private static bool _running;

    public static void Start(ULServerConfig config) {
      if (config == null) {
        throw new Exception("Unable to start AddReg webservice listener, ServiceConnection passed to Start() was null");
      }

      _host = AddRegServiceFactory.CreateAddRegServer(
        config.AddRegServerConfig.Port,
        ConnectionStringCreator.CreateConnectionString(config.ULDBConnection));
      if (_host == null) {
        throw new Exception(
                           "Unable to start AddReg webservice listener, AddRegServiceFactory.createWebserviceServer() returned null");
      }

      _host.Open();
      _running = true;
    }

    public static void Stop() {
      // Failures from Close are ignored, and finally always clears the host and the flag. Running
      // is therefore false after Stop whatever Close did, and a later Start builds a new host.
      try {
        if (_host != null)
          _host.Close();
      }
      catch {
        // swallow, safe stop, no action taken, not even logging (we're shutting down anyway)  MDMSAEB-6651
      }
      finally {
        _host = null;
        _running = false;
      }
    }

    public static bool Running {
      get {
        return _running;
      }
    }
  }
}
