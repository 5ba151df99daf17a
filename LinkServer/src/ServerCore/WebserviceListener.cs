namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    using System;
    using System.ServiceModel;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Samhandling.Link.LinkBusiness.Webservice;

    /// <summary>
    /// Represents the listener on the receive channel that receives
    /// messages from CAREWeb to inserts them into the incoming queue.
    /// </summary>
    public static class WebserviceListener
    {
        private static ServiceHost _host;
        private static bool _running;

        /// <summary>
        /// Starts the listener.
        /// </summary>
        public static void Start(ULServerConfig config)
        {
            if (config == null)
            {
                throw new Exception("Unable to start webservice listener, ServiceConnection passed to Start() was null");
            }
            // The returned host is stored before it is opened, so if Open throws, Stop can still
            // close it.
            _host = FactoryBusinessWebservice.createWebserviceServer(config);
            if (_host == null)
            {
                throw new Exception("Unable to start webservice listener, FactoryBusinessWebservice.createWebserviceServer() returned null");
            }
            // Running only becomes true after Open succeeds. A failed start leaves it false.
            _host.Open();
            _running = true;
        }

        /// <summary>
        /// Stops the listener.
        /// </summary>
        public static void Stop()
        {
            // Close failures are swallowed, so Stop always resets the state and can be called
            // again safely.
            try
            {
                if (_host != null)
                    _host.Close();
            }
            catch
            {
            }
            finally
            {
                _host = null;
                _running = false;
            }
        }

        /// <summary>
        /// Provides access to a value that indicates if the listeners is
        /// currently running.
        /// </summary>
        public static bool Running
        {
            get
            {
                return _running;
            }
        }
    }
}
