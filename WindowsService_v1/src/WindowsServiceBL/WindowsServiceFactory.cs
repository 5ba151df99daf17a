/*
 * Keeps a service's id, name and connection string and turns them into a WindowsService each time
 * a scheduler backend is requested.
 */
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBL
{
    public class WindowsServiceFactory : ISchedulerBackendFactory
    {
        private readonly int _serviceId;
        private readonly string _serviceName;
        private readonly string _connectionString;

        public WindowsServiceFactory(int serviceId, string serviceName, string connectionString)
        {
            _serviceId = serviceId;
            _serviceName = serviceName;
            _connectionString = connectionString;
        }

        public ISchedulerBackend CreateSchedulerBackend()
        {
            // Creates a new instance on every call, so each scheduler tick gets its own backend,
            // which it then disposes.
            return new WindowsService(_serviceId, _serviceName, _connectionString);
        }
    }
}
