/*
 * Keeps a process-wide pool of business layer and message inserter pairs, keyed by an increasing
 * integer, that callers check out and return. Add registers a pair as available, GetAvailable
 * marks the first available pair taken and hands back its key, and Release makes it available
 * again by key. Clear empties the pool only once every pair has been released. One lock object
 * serializes all access.
 */
namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    using System.Collections.Generic;
    using LinkBusiness.Classes;
    using System;
    internal static class ServerThreadStorage
    {
        private static readonly object lockObject = new object();

        private static readonly Dictionary<int, StorageUnit> _units =
            new Dictionary<int, StorageUnit>();

        /// <summary>
        /// Next key for Add; Clear does not reset it, so keys keep rising across clears.
        /// </summary>
        private static int _counter = 0;

        internal class StorageUnit
        {
            public StorageUnit(IBusinessLayer backend, IMessageInserter messageInserter)
            {
                Backend = backend;
                MessageInserter = messageInserter;
                // Initially always available
                Available = true;
            }

            public IBusinessLayer Backend { get; private set; }

            public IMessageInserter MessageInserter { get; private set; }

            public bool Available { get; set; }
        }

        public static void Add(IBusinessLayer backend, IMessageInserter messageInserter)
        {
            lock (lockObject)
            {
                // The current counter is used as the key before incrementing, so the first three
                // Adds get keys 0, 1 and 2.
                _units.Add(_counter++, new StorageUnit(backend, messageInserter));
            }
        }

        /// <summary>
        /// Locks and returns a IBusinessLayer object and its associated IMessageInserter
        /// </summary>
        public static bool GetAvailable(out int id, out IBusinessLayer backend,
            out IMessageInserter messageInserter)
        {
            lock (lockObject)
            {
                // A false return leaves id 0 and both references null, but 0 is also a valid key,
                // so callers must check the return value.
                id = 0;
                backend = null;
                messageInserter = null;

                foreach (KeyValuePair<int, StorageUnit> pair in _units)
                {
                    if (pair.Value.Available)
                    {
                        // Mark as taken
                        pair.Value.Available = false;

                        id = pair.Key;
                        backend = pair.Value.Backend;
                        messageInserter = pair.Value.MessageInserter;

                        return true;
                    }
                }

                return false;
            }
        }

        public static void Release(int id)
        {
            lock (lockObject)
            {
                // Unknown ids, such as those from before a Clear, are ignored.
                if (!_units.ContainsKey(id))
                    return;

                _units[id].Available = true;
            }
        }

        public static void Clear()
        {
            lock (lockObject)
            {
                // Every unit is checked before anything is removed, so a throw leaves the pool
                // unchanged.
                foreach (KeyValuePair<int, StorageUnit> pair in _units)
                {
                    // If any lock unit is still taken this is an error
                    if (!pair.Value.Available)
                        throw new Exception("Tried to clear ServerThreadStorage while som of the thread storage units were still in use.");
                }

                _units.Clear();
            }
        }
    }
}
