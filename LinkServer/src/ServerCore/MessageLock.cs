using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    /// <summary>
    /// Claims messages in processing for one thread of the multithreaded server through the shared
    /// lock table, one at a time: each claim frees the message claimed before, and so does Dispose.
    /// </summary>
    public class MessageLock : IDisposable
    {
        private readonly IBusinessLayer _backend;
        private int _lockInfoId;

        public MessageLock(IBusinessLayer backend)
        {
            _backend = backend;
        }

        /// <summary>
        /// Locks the next message in processing that no one else holds and returns its id, or 0 when
        /// there is none. A thread that is not the master gets no message waiting in a send stage.
        /// </summary>
        public int GetLockedMessageId(bool isMaster)
        {
            ReleaseLock();
            using (IDbLock dbLock = _backend.GetDbLock())
            {
                List<int> lockedMessages = dbLock.LockBegin().
                    Where(a => a.ResourceType == enumLockResourceType.LGMessageId).
                    Select(a => a.ResourceId).
                    ToList();
                int messageId = _backend.GetProcessingMessage(lockedMessages, isMaster ? null : ServerMessageProcessor.SendProcesses, null);
                if (messageId <= 0)
                    return 0;

                LockInfo messageLock = new LockInfo();
                messageLock.ResourceType = enumLockResourceType.LGMessageId;
                messageLock.ResourceId = messageId;
                messageLock.TimeoutSeconds = 300;
                _lockInfoId = dbLock.LockAdd(messageLock);
                return messageId;
            }
        }

        public void Dispose()
        {
            ReleaseLock();
        }

        private void ReleaseLock()
        {
            if (_lockInfoId <= 0)
                return;
            using (IDbLock dbLock = _backend.GetDbLock())
            {
                dbLock.LockRemove(_lockInfoId);
            }
            _lockInfoId = 0;
        }
    }
}
