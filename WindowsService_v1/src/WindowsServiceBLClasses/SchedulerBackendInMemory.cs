/*
 * Serves schedule entries from the dictionary passed to its constructor. It keeps that same
 * dictionary rather than a copy, so updates are visible to the caller.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses
{
    public class SchedulerBackendInMemory : ISchedulerBackend, IDisposable
    {
        private readonly Dictionary<int, ScheduleEntry> _scheduleEntries;
        public SchedulerBackendInMemory(Dictionary<int, ScheduleEntry> scheduleEntries)
        {
            _scheduleEntries = scheduleEntries;
        }

        public int GetServerReload()
        {
            // Always returns 0, so the reload counter never changes.
            return 0;
        }

        public ScheduleEntry GetScheduleEntry(int scheduleEntryId)
        {
            if (_scheduleEntries.ContainsKey(scheduleEntryId))
            {
                return _scheduleEntries[scheduleEntryId];
            }
            // A missing id returns null rather than throwing.
            return null;
        }

        public List<ScheduleEntry> GetScheduleEntries()
        {
            var retval = new List<ScheduleEntry>();
            foreach (var entry in _scheduleEntries)
            {
                retval.Add(entry.Value);
            }
            return retval;
        }

        public void UpdateScheduleEntry(ScheduleEntry scheduleEntry)
        {
            // Keyed by the entry's own ScheduleId, so an unknown id adds a new entry and a known
            // id replaces the stored one.
            _scheduleEntries[scheduleEntry.ScheduleId] = scheduleEntry;
        }

        /// <summary>
        /// Holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
