/*
 * Contract for a per-service backend that covers startup logging, the server reload counter, and
 * reading, updating and storing schedule entries; callers never pass a service id.
 */
using System.Collections.Generic;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBL
{
    public interface IWindowsService
    {
        void AddStartupLog(enumStartupActionType actionType, string description);
        void IncrementServerReloadCounter();
        int GetServerReload();
        ScheduleEntry GetScheduleEntry(int scheduleEntryId);
        List<ScheduleEntry> GetScheduleEntries();
        void UpdateScheduleEntry(ScheduleEntry scheduleEntry);
        int StoreScheduleEntry(ScheduleEntry scheduleEntry);
    }
}
