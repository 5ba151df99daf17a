/*
 * Plain data holders for a service's id, name, reload counter and list of typed values.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses
{
    public class Service
    {
        public int ServiceId { get; set; }
        public string Name { get; set; }
        public int ServerConfigReloadCounter { get; set; }
        public List<ServiceData> ServiceData { get; set; }

        public Service()
        {
            // Starts as an empty list, so ServiceData is not null after construction.
            ServiceData = new List<ServiceData>();
        }
    }

    public class ServiceData
    {
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
