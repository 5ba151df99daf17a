using System;
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    /// <summary>
    /// Lends one user the process objects of a ServerThreadStorage unit, making a new unit when every
    /// unit is taken, and a process factory of its own. Dispose hands the unit back to the pool.
    /// </summary>
    public class ProcessObjectsLock : IDisposable
    {
        private readonly int _id;
        private bool _disposed;

        public ProcessObjectsLock(IMessageProcessObjectFactory objectFactory)
        {
            IBusinessLayer backend;
            IMessageInserter messageInserter;
            while (!ServerThreadStorage.GetAvailable(out _id, out backend, out messageInserter))
                ServerThreadStorage.Add(objectFactory.CreateBusinessLayer(), objectFactory.CreateMessageInserter());
            MessageInserter = messageInserter;
            ProcessFactory = objectFactory.CreateProcessFactory();
        }

        public IMessageInserter MessageInserter { get; private set; }

        public IProcessFactory ProcessFactory { get; private set; }

        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            ServerThreadStorage.Release(_id);
        }

        /// <summary>
        /// Disposes the business layers and message inserters of the pool and empties it; throws
        /// when a unit is still lent out.
        /// </summary>
        public static void ClearAvailableObjects()
        {
            List<int> ids = new List<int>();
            int id;
            IBusinessLayer backend;
            IMessageInserter messageInserter;
            while (ServerThreadStorage.GetAvailable(out id, out backend, out messageInserter))
            {
                ids.Add(id);
                backend.Dispose();
                messageInserter.Dispose();
            }
            foreach (int takenId in ids)
                ServerThreadStorage.Release(takenId);
            ServerThreadStorage.Clear();
        }
    }
}
