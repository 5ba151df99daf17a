/*
 * Extends the scheduler backend contract with service-level operations: writing startup log
 * entries, bumping a server reload counter and storing schedule entries.
 */
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBL
{
    public interface IWindowsService : ISchedulerBackend
    {
        void AddStartupLog(enumStartupActionType actionType, string description);
        void IncrementServerReloadCounter();
        int StoreScheduleEntry(ScheduleEntry scheduleEntry);
    }
}
