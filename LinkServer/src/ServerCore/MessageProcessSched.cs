/*
 * Connects an IMessageProcessor to the scheduler's multi-thread calls.
 * QueryNumberOfThreadsRequired refreshes a cached list of processable message ids at most every
 * ten seconds and derives a thread count from its size. InformNumberOfThreadsToGive records the
 * grant. Each GetSchedulableStartParameter call then removes ids from the cache and packs them for
 * RunWithStartParameter, which hands them to the processor. A query must come before the first
 * start-parameter request, because the cache stays null until then. A plain Run processes all
 * messages as if on the master machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    public class MessageProcessSched : ISchedulableMasterThread
    {
        private readonly IMessageProcessor _process;
        /// <summary>
        /// Starting one hour back makes the very first query refresh the list.
        /// </summary>
        private DateTime _lastMessageCheck = DateTime.Now.AddHours(-1);
        private Random _random = new Random();

        private const int messageCheckFrequency = 10; // Seconds
        private const int singleThreadLimit = 4; // We dont allow more than 4 messages on a single thread..

        private List<int> _messageProcessList;
        private int _numberOfThreadsGiven;

        public MessageProcessSched(IMessageProcessor process, int scheduleId)
        {
            _process = process;
            ScheduleId = scheduleId;
            RunImmediately = false; 
        }

        public bool RunImmediately { get; set; }

        #region ISchedulableBase Members

        public void Run()
        {
            RunDidNotFinish = false;
            try
            {
                Run(true); 
            }
            catch (Exception)
            {
                RunDidNotFinish = true;
                throw;
            }
        }

        public void Run(bool isMasterMachine)
        {
            // The request flag is cleared before processing, so a request made during this run
            // stays set for the next one.
            RunImmediately = false;
            _process.ProcessAllMessages(isMasterMachine); 
        }

        #endregion

        #region ISchedulableAdvanced Members

        public bool RequireMasterThread
        {
            get { return false; }
        }

        public bool AlwaysRun
        {
            get { return true; }
        }

        public int QueryNumberOfThreadsRequired(bool isMasterMachine, int availableThreads, int maxThreads)
        {
            // Refresh the message list every 10 seconds.
            if (_lastMessageCheck.AddSeconds(messageCheckFrequency) < DateTime.Now)
            {
                _messageProcessList = _process.GetMessagesAvailableForProcessing(isMasterMachine).ToList();
                _lastMessageCheck = DateTime.Now;
            }

            // Between refreshes this count falls as GetSchedulableStartParameter removes ids from
            // the cache.
            int numberOfMessageIds = _messageProcessList.Count;

            // no more messages to process
            if (numberOfMessageIds == 0)
            {
                return 0;
            }
            // If only a few messages are used you should process them on one thread (to save overhead)
            else if (numberOfMessageIds <= singleThreadLimit)
            {
                return 1;
            }

            // Above the limit the job asks for one thread per message; for example, 4 ids ask for
            // 1 thread and 5 ids ask for 5.
            return numberOfMessageIds;
        }

        public void InformNumberOfThreadsToGive(int numberOfThreadsGiven)
        { 
            _numberOfThreadsGiven = numberOfThreadsGiven; 
        }

        private class MessageProcessSchedStartParams
        {
            public List<int> MessagesToProcess;

            public MessageProcessSchedStartParams()
            {
            }
        }

        public object GetSchedulableStartParameter()
        {
            MessageProcessSchedStartParams startParameters = new MessageProcessSchedStartParams();
            // With exactly one thread granted, one parameter carries a batch of up to four ids.
            // Otherwise, each call takes out a single id.
            if( _numberOfThreadsGiven == 1 )
            {
                // Take up to the single thread limit.
                startParameters.MessagesToProcess = _messageProcessList.Take(singleThreadLimit).ToList();
                // Math.Min keeps RemoveRange in range when fewer than four ids remain; for
                // example, with 3 ids, all 3 are taken and removed.
                _messageProcessList.RemoveRange(0, Math.Min(singleThreadLimit, _messageProcessList.Count()));
            }
            else
            {
                // Random.Next(n) returns 0 to n-1, so with three ids only index 0 or 1 can be
                // drawn. With one id, Next(0) returns 0.
                int idx = _random.Next(_messageProcessList.Count - 1);
                startParameters.MessagesToProcess = new List<int>(){ _messageProcessList[idx ] };
                _messageProcessList.RemoveAt(idx);
            }
            return startParameters;
        }

        public void RunWithStartParameter(bool isMasterMachine, object startParameter)
        {
            MessageProcessSchedStartParams startParams = startParameter as MessageProcessSchedStartParams;

            // A null parameter, or one of another type, reaches the processor as a null list.
            _process.ProcessMessagesStartParam(isMasterMachine, startParams != null ? startParams.MessagesToProcess : null);
        }

        #endregion

        #region ISchedulable Members

        public int ScheduleId { get; set; }

        public Boolean RunDidNotFinish { get; set; }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The job holds nothing that needs releasing.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
