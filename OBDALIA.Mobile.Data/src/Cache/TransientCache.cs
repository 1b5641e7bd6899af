/*
 * Holds values per database and key for a limited number of seconds, with every read and write
 * going through one lock. Expiry is lazy: a stale entry is removed only when Get reaches it, and
 * nothing sweeps the dictionary otherwise, so entries that are never read again stay stored.
 */
using System;
using System.Collections.Generic;

namespace OBDALIA.Mobile.Data.Cache
{
    public class TransientCache<TValue>
    {
        private Dictionary<string, TransientCacheItem> _cache = new Dictionary<string, TransientCacheItem>();
        private object _cacheLock = new object();

        public int KeepingSeconds { get; set; }

        public class TransientCacheItem
        {
            public DateTime Timestamp { get; private set; }
            public TValue Value { get; private set; }
            public TransientCacheItem(TValue value)
            {
                this.Timestamp = DateTime.Now;
                this.Value = value;
            }
        }

        public TransientCache(int keepingSeconds)
        {
            this.KeepingSeconds = keepingSeconds;
        }

        /// <summary>
        /// Returns default(TValue) both for a missing key and for an expired one, so a stored
        /// default value cannot be told apart from a miss.
        /// </summary>
        public TValue Get(string database, string key)
        {
            string fKey = database + "::" + key;

            TValue returnValue = default(TValue);

            lock (_cacheLock)
            {
                if (_cache.ContainsKey(fKey))
                {
                    TransientCacheItem fItem = _cache[fKey];
                    // Age is measured against the current KeepingSeconds at read time, so changing
                    // that property affects entries already stored. With 60 seconds, an entry
                    // added at 10:00:00 is served until just before 10:01:00. With zero or a
                    // negative value, no entry is ever served.
                    if (DateTime.Now.AddSeconds(KeepingSeconds * -1) < fItem.Timestamp)
                    {
                        returnValue = fItem.Value;
                    }
                    else
                    {
                        _cache.Remove(fKey);
                    }
                }
            }

            return returnValue;
        }

        public void Add(string database, string key, TValue value)
        {
            string fKey = database + "::" + key;

            lock (_cacheLock)
            {
                // Writing an existing key replaces its item and so restarts its lifetime.
                _cache[fKey] = new TransientCacheItem(value);
            }
        }
    }
}
