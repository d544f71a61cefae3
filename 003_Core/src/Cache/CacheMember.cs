/*
 * A generic key-value store that wraps a Dictionary, taking a writer lock for changes and a reader
 * lock for lookups, each waiting at most lockTimeOut. Each method that takes the lock works on the
 * dictionary and releases the lock in a finally block, so an exception inside never leaves the
 * lock held. Clear, ContainsKey, GetKeys and Remove first check Count without any lock and return
 * early when the store is empty.
 */
namespace Core.Cache
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Threading;
    public class CacheMember<TKey, TValue>
    {
        private Dictionary<TKey, TValue> dictionary;
        /// <summary>
        /// Wait limit for every lock request, set to 100 ms in the constructor; ReaderWriterLock
        /// throws an ApplicationException when the lock is not granted in that time.
        /// </summary>
        private readonly TimeSpan lockTimeOut;
        private ReaderWriterLock rwLock;
        public CacheMember()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF();
            this.dictionary = new Dictionary<TKey, TValue>();
            this.rwLock = new ReaderWriterLock();
            this.lockTimeOut = TimeSpan.FromMilliseconds(100.0);
        }

        /// <summary>
        /// Hands out the underlying dictionary itself, not a copy.
        /// </summary>
        public Dictionary<TKey, TValue> GetDictionary() {
            return this.dictionary;
        }

        public void Add(TKey key, TValue value)
        {
            this.rwLock.AcquireWriterLock(this.lockTimeOut);
            try {
                // An existing key is removed and added again, so Add overwrites the old value
                // instead of throwing on a duplicate key.
                if (!this.dictionary.ContainsKey(key))
                {
                    this.dictionary.Add(key, value);
                }
                else
                {
                    this.dictionary.Remove(key);
                    this.dictionary.Add(key, value);
                }
            }
            finally {
                this.rwLock.ReleaseWriterLock();
            }
        }

        public void Clear()
        {
            if (this.dictionary.Count > 0)
            {
                this.rwLock.AcquireWriterLock(this.lockTimeOut);
                try {
                    this.dictionary.Clear();
                }
                finally {
                    this.rwLock.ReleaseWriterLock();
                }
            }
        }

        public bool ContainsKey(TKey key)
        {
            if (this.dictionary.Count <= 0) {
                return false;
            }
            this.rwLock.AcquireReaderLock(this.lockTimeOut);
            bool contains = false;
            try
            {
                contains = this.dictionary.ContainsKey(key);
            }
            finally
            {
                this.rwLock.ReleaseReaderLock();
            }
            return contains;
        }

        /// <summary>
        /// Copies the keys into a new list under the reader lock, so callers can walk the list
        /// while the store changes; returns null, not an empty list, when the store is empty.
        /// </summary>
        public List<TKey> GetKeys()
        {
            if (this.dictionary.Count <= 0) return null;
            List<TKey> list = new List<TKey>();
            this.rwLock.AcquireReaderLock(this.lockTimeOut);
            try {
                foreach (TKey key in this.dictionary.Keys)
                {
                    list.Add(key);
                }
            }
            finally {
                this.rwLock.ReleaseReaderLock();
            }
            return list;
        }

        public bool Remove(TKey key)
        {
            if (this.dictionary.Count <= 0) {
                return false;
            }
            this.rwLock.AcquireWriterLock(this.lockTimeOut);
            bool removed = false;
            try
            {
                removed = this.dictionary.Remove(key);
            }
            finally
            {
                this.rwLock.ReleaseWriterLock();
            }
            return removed;
        }

        /// <summary>
        /// Unlike the other readers, this takes the lock even when the store is empty; value is
        /// default(TValue) when the key is missing.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value)
        {
            this.rwLock.AcquireReaderLock(this.lockTimeOut);
            bool found = false;
            try
            {
                found = this.dictionary.TryGetValue(key, out value);
            }
            finally
            {
                this.rwLock.ReleaseReaderLock();
            }
            return found;
        }

        public int Count {
            get {
                return this.dictionary.Count;
            }
        }
    }
}
