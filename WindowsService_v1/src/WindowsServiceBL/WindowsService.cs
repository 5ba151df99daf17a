/*
 * Backend for one Windows service that holds the service's id and name. Its schedule, startup-log
 * and reload-counter methods forward to DL with Service.ServiceId prepended, so every read and
 * write is scoped to that service. The first instance created in the process also stores the
 * service record and registers the database error logger.
 */
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceDA;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBL
{
    public class WindowsService : BusinessLayerBase<WindowsServiceDataLayer>, IWindowsService, ISchedulerBackend
    {
        /// <summary>
        /// This flag is static, so all instances share it. It is set after the first constructor
        /// call, so later instances skip storing the service and adding another error logger,
        /// including the one the scheduler builds on every tick.
        /// </summary>
        private static bool _runOnce;

        protected Service Service { get; private set; }

        public WindowsService(int serviceId, string serviceName, string connectionString) : base(connectionString)
        {
            Service = new Service {ServiceId = serviceId, Name = serviceName};
            if (!_runOnce)
            {
                StoreService(Service);
                // Registers the logger at Error level, writing to the table named here.
                LogManager.AddDefaultOutput(new ErrorLoggerDb(LogLevel.Error, connectionString, "xWS_log_error_service"));
                _runOnce = true;
            }
        }

        protected Service GetService(int serviceId)
        {
            return DL.GetService(serviceId);
        }

        protected void StoreService(Service s)
        {
            DL.StoreService(s);
        }

        public void AddStartupLog(enumStartupActionType actionType, string description)
        {
            DL.AddStartupLog(Service.ServiceId, actionType, description);
        }

        public void IncrementServerReloadCounter()
        {
            DL.IncrementServerReloadCounter(Service.ServiceId);
        }

        public int GetServerReload()
        {
            return DL.GetServerReloadCounter(Service.ServiceId);
        }

        public ScheduleEntry GetScheduleEntry(int scheduleEntryId)
        {
            return DL.GetScheduleEntry(Service.ServiceId, scheduleEntryId);
        }

        public List<ScheduleEntry> GetScheduleEntries()
        {
            return DL.GetScheduleEntries(Service.ServiceId);
        }

        public void UpdateScheduleEntry(ScheduleEntry scheduleEntry)
        {
            DL.UpdateScheduleEntry(Service.ServiceId, scheduleEntry);
        }
        public int StoreScheduleEntry(ScheduleEntry scheduleEntry)
        {
            return DL.StoreScheduleEntry(Service.ServiceId, scheduleEntry);
        }
    }
}
