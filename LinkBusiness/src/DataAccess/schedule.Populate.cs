/*
 * Copies a schedule row's columns into a ScheduleEntry and back, field by field in both
 * directions, as the IPopulate contract for this pair of types.
 */
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    public partial class schedule:IPopulate<schedule,ScheduleEntry>
    {
        public void populateFromUL(ScheduleEntry ms)
        {
            this.schedule_id = ms.ScheduleId;
            // Narrowed to byte to fit the TinyInt task_type column.
            this.task_type = (byte)ms.TaskType;
            this.task_desc = ms.TaskDesc;
            this.last_run = ms.LastRun;
            this.run_interval = ms.Interval;
            this.active = ms.Active;
            this.error_on_last_run = ms.ErrorOnLastRun;


        }

        public void populateToUL(ScheduleEntry ms)
        {
            ms.ScheduleId = this.schedule_id;
            // No cast is needed this way, since byte widens implicitly.
            ms.TaskType = this.task_type;
            ms.TaskDesc = this.task_desc;
            ms.LastRun = this.last_run;
            ms.Interval = this.run_interval;
            ms.Active = this.active;
            ms.ErrorOnLastRun = this.error_on_last_run;
        }
    }
}
