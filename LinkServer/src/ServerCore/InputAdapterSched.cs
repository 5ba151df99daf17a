/*
 * Runs an input endpoint's handler as a scheduled job. Each Run opens a message inserter and a
 * business layer on the stored connection string and passes both, with the shared log, to the
 * handler's GetMessages; both are disposed when the handler returns or throws. The schedule id is
 * read and written through the endpoint, and RunImmediately is passed through to the handler.
 * RunDidNotFinish is cleared at the start of each run and set again when the handler or connection
 * string is missing, or when the run throws.
 */
using System;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Unique.Common.Libraries.Tools;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    public class InputAdapterSched : ISchedulableAdvanced
    {
        private readonly IInputEndpoint _inputEndpoint;
        private IInputHandler _handler;
        private readonly string _connectionString; 

        public InputAdapterSched(IInputEndpoint inputEndpoint, string connectionString, IInputHandler handler)
        {
            _inputEndpoint = inputEndpoint;
            _connectionString = connectionString;
            _handler = handler;
        }

        public void Run()
        {
            RunDidNotFinish = false;
            try
            {
                // A missing handler or connection string ends the run early without throwing, but
                // RunDidNotFinish is left true.
                if (_handler == null || _connectionString == null)
                {
                    RunDidNotFinish = true;
                    return;
                }

                // Both objects are created anew on every run. Because of the nesting, the business
                // layer is disposed before the inserter.
                using (IMessageInserter msgInserter = new MessageInserter(_connectionString))
                {
                    using (IBusinessLayer backend = new BusinessLayer(_connectionString))
                    {
                        _handler.GetMessages(msgInserter, backend, CommonTools_v1.Log.Instance);
                    }
                }
            }
            catch (Exception)
            {
                // The flag is set before rethrowing, so the failure is recorded even though the
                // exception still reaches the caller unchanged.
                RunDidNotFinish = true; 
                throw;
            }
        }

        #region ISchedulableBase Members

        public int ScheduleId
        {
            get { return _inputEndpoint.ScheduleId; }
            set { _inputEndpoint.ScheduleId = value; }
        }

        public System.Boolean RunDidNotFinish { get; set; }

        public bool RunImmediately
        {
            // With no handler, reads return false and writes are dropped.
            get { return _handler != null && _handler.RunImmediately; }
            set
            {
                if (_handler != null)
                {
                    _handler.RunImmediately = value;
                }
            }
        }

        /// <summary>
        /// This job always asks for the master thread and for exactly one thread, and it takes no
        /// start parameter. RunWithStartParameter ignores both of its arguments and does a plain
        /// Run.
        /// </summary>
        public bool RequireMasterThread
        {
            get { return true; }
        }

        public bool AlwaysRun
        {
            get { return false; }
        }

        public int QueryNumberOfThreadsRequired(bool isMasterMachine, int availableThreads, int maxThreads)
        {
            return 1;
        }

        public void InformNumberOfThreadsToGive(int numberOfThreadsGiven)
        {
        }

        public object GetSchedulableStartParameter()
        {
            return null;
        }

        public void RunWithStartParameter(bool isMasterMachine, object startParameter)
        {
            Run();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Only the handler field is handed over for disposal, by reference; the endpoint is
            // not disposed here.
            CommonTools_v1.CommonAssert.AssertDisposed(ref _handler);
        }

        #endregion
    }
}
