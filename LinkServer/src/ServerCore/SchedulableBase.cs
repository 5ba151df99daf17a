/*
 * Gives scheduled tasks a shared base. Each task keeps its schedule id, run flags and the
 * connection string set at construction, and logs through an info-level string builder wrapper.
 * Subclasses supply the run logic and answer the scheduler's thread and start parameter queries.
 */
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    public abstract class SchedulableBase : ISchedulableAdvanced
    {
        protected LogOutputStringBuilder.Wrapper logWrapper = LogOutputStringBuilder.GetInstanceWrapper(Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.LogLevel.Info);

        public int ScheduleId { get; set; }
        public bool RunDidNotFinish { get; set; }
        public bool RunImmediately { get; set; }
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        protected string ConnectionString { get; private set; }

        protected SchedulableBase(int scheduleId, string connectionString)
        {
            ScheduleId = scheduleId;
            ConnectionString = connectionString;
        }

        public abstract void Run();

        /// <summary>
        /// By default a task needs the master thread; subclasses override this to change it.
        /// </summary>
        public virtual bool RequireMasterThread
        {
            get { return true; }
        }

        public virtual bool AlwaysRun
        {
            get { return false; }
        }

        public abstract int QueryNumberOfThreadsRequired(bool isMasterMachine, int availableThreads, int maxThreads);

        public abstract void InformNumberOfThreadsToGive(int numberOfThreadsGiven);

        public abstract object GetSchedulableStartParameter();

        public abstract void RunWithStartParameter(bool isMasterMachine, object startParameter);

        public abstract void Dispose();
    }
}
