/*
 * Keeps one serializable transaction open on the lock table from LockBegin until Dispose, so a
 * processor can read the live locks, claim or free some, and commit them together. LockBegin
 * should come first and Dispose last; LockAdd and LockRemove open their own dl.TX() scopes while
 * LockBegin's scope is the ambient one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// <summary>
    /// The lock table (service_lock) that the server's processors share: LockBegin takes the table
    /// in a serializable transaction, drops the locks whose time is up and returns the others;
    /// LockAdd and LockRemove claim and free a resource; Dispose commits and frees the table.
    /// </summary>
    public class DbLock : IDbLock
    {
        private readonly DataLayerUL dl;
        /// <summary>
        /// Null until LockBegin and again after Dispose.
        /// </summary>
        private TransactionScope scope;

        public DbLock(DataLayerUL dataLayer)
        {
            dl = dataLayer;
        }

        public List<LockInfo> LockBegin()
        {
            // A second LockBegin reuses the open scope instead of starting another.
            if (scope == null)
            {
                // RequiresNew keeps this transaction apart from any caller's, and Serializable
                // makes other processors touching service_lock wait until Dispose commits.
                scope = new TransactionScope(TransactionScopeOption.RequiresNew,
                    new TransactionOptions { IsolationLevel = IsolationLevel.Serializable });
            }
            var dc = dl.iDC;
            var now = DateTime.Now;
            // Expired rows are deleted before the read, so the returned list holds only unexpired
            // locks.
            dc.service_locks.DeleteAllOnSubmit(dc.service_locks.Where(a => a.date_expires < now).ToList());
            dc.SubmitChanges();
            // The timeout is rebuilt from the two dates; a lock acquired at 10:00:00 and expiring
            // at 10:00:45 gives 45, and fractions of a second are dropped.
            return dc.service_locks.ToList().Select(a => new LockInfo
                {
                    LockInfoId = a.service_lock_id,
                    ResourceType = (enumLockResourceType)a.resource_type,
                    ResourceId = a.resource_id,
                    TimeoutSeconds = (int)(a.date_expires - a.date_acquired).TotalSeconds
                }).ToList();
        }

        public int LockAdd(LockInfo lockInfo)
        {
            using (var tx = dl.TX())
            {
                var dc = dl.iDC;
                var row = new service_lock
                    {
                        resource_type = (int)lockInfo.ResourceType,
                        resource_id = lockInfo.ResourceId,
                        date_acquired = DateTime.Now
                    };
                // A timeout of 0 makes the lock expire at once, so a later LockBegin deletes it.
                row.date_expires = row.date_acquired.AddSeconds(lockInfo.TimeoutSeconds);
                dc.service_locks.InsertOnSubmit(row);
                dc.SubmitChanges();
                tx.Complete();
                return row.service_lock_id;
            }
        }

        public void LockRemove(int lockInfoId)
        {
            using (var tx = dl.TX())
            {
                var dc = dl.iDC;
                // An unknown id deletes nothing and raises no error.
                dc.service_locks.DeleteAllOnSubmit(dc.service_locks.Where(a => a.service_lock_id == lockInfoId).ToList());
                dc.SubmitChanges();
                tx.Complete();
            }
        }

        public void Dispose()
        {
            // Does nothing if LockBegin was never called or Dispose already ran.
            if (scope != null)
            {
                // Complete before Dispose commits the deletions; disposing alone would roll them
                // back.
                scope.Complete();
                scope.Dispose();
                scope = null;
            }
        }
    }
}
