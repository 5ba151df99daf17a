using System;
using System.Collections.Generic;
using System.Data.Linq;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses
{
    /// <summary>
    /// Stored through EnumSerializer, so changing these names or values may change how existing log
    /// rows are read.
    /// </summary>
    public enum enumStartupActionType
    {
        Unknown = 0, 
        Start = 1, 
        Stop = 2, 
        ReloadConfiguration = 3, 
    }

    public enum enumScheduleTaskType
    {
        FenreRelMessaging = 1,
        SMS = 2,
        FenreRelSync = 3,
        ESchemaSync = 4,
        AddReg = 5,
        Postbox = 6,
        PollHDD = 7,
        PollMAServer = 8,
    }

	public interface ISchedulable : IDisposable
    {
        void Run();

        int ScheduleId { get; set; }
        /// <summary>
        /// Set when a previous Run did not complete, so the scheduler can tell an interrupted run
        /// apart.
        /// </summary>
        bool RunDidNotFinish { get; set; }
    }

    public interface ISchedulableAdvanced : ISchedulable
    {
        bool RunImmediately { get; set; }
        /// <summary>
        /// Tasks returning true are meant to be run by a dedicated master thread instead of the
        /// shared pool.
        /// </summary>
        bool RequireMasterThread { get; }
        bool AlwaysRun { get; }

        /// <summary>
        /// Return how many threads at the most that can be assigned to this task. Return an integer greater than 0.
        /// Checking of available threads should be done in scheduler, not here. Here it is only necessary to check
        /// the maximum number of threads that can be handed out. This method will normally just return the value
        /// of paramater: maxThreads, but any lower number can be returned. The value must not be higher than 
        /// parameter maxThreads.
        /// </summary>
        /// <param name="isMasterMachine">True if this machine is the master machine, false if it is a slave machine.</param>
        /// <param name="availableThreads">Not used currently.</param>
        /// <param name="maxThreads">Maximum number of threads that can be handed out to this task.</param>
        /// <returns>Positive integer with number of threads to use to complete this task.</returns>
        int QueryNumberOfThreadsRequired(bool isMasterMachine, int availableThreads, int maxThreads);

        /// <summary>
        /// Called with the number of threads actually granted, which may be fewer than
        /// QueryNumberOfThreadsRequired returned.
        /// </summary>
        void InformNumberOfThreadsToGive(int numberOfThreadsGiven);

        /// <summary>
        /// Get a paramater to send to RunWithStartParameter.
        /// REMARK: If this is null - RunWithStartParamter will not be called!
        /// </summary>
        /// <returns>Parameter to send to RunWithStartParameter.</returns>
        object GetSchedulableStartParameter();

        /// <summary>
        /// Only called when GetSchedulableStartParameter returned a non-null value.
        /// </summary>
        void RunWithStartParameter(bool isMasterMachine, object startParameter);
    }

    public interface ISchedulableMasterThread : ISchedulableAdvanced
    {
        /// <summary>
        /// Variant of Run that is told whether this machine is the master or a slave machine.
        /// </summary>
        void Run(bool isMasterMachine);
    }

    /// <summary>
    /// High level interface telling us how to access the scheduling context. (Does not need the ISchedulable extentions to work).
    /// 
    /// This Interface is implemented by the classes that, for example, store schdulable information in the database, or reads the
    /// schedule context from a file etc.
    /// </summary>
    public interface ISchedulerBackend : IDisposable
    {
        /// <summary>
        /// Compared against a stored value so the scheduler can detect that the configuration has
        /// been reloaded since it last checked.
        /// </summary>
        int GetServerReload();

        ScheduleEntry GetScheduleEntry(int scheduleEntryId);

        List<ScheduleEntry> GetScheduleEntries();

        void UpdateScheduleEntry(ScheduleEntry scheduleEntry);
    }

    public interface ISchedulerBackendFactory
    {
        ISchedulerBackend CreateSchedulerBackend();
    }

    public interface ISchedulerBackendAdvanced : ISchedulerBackend
    {
        /// <summary>
        /// Size of the worker thread pool the scheduler should start.
        /// </summary>
        int NumberOfThreadsToStart();
    }

    public interface IScheduler : IDisposable
    {
        /// <summary>
        /// Start doing work.
        /// </summary>
        void Start();
        
        /// <summary>
        /// Stop all work, return when all work has stopped.
        /// </summary>
        void Stop();
        
        /// <summary>
        /// Add a schedulable to the list of schedulables. If the schedulables are already loaded and the scheduler has started working on them, the call to this function will have no effect.
        /// </summary>
        /// <param name="schedulable"></param>
        void Add(ISchedulable schedulable);
        
        List<T> GetSchedulablesOfType<T>();
    }
}
