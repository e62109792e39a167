/*
 * Stores values by string key under a lock, each with an absolute deadline and an optional sliding
 * window that restarts on every successful read. Expiry is checked only when a key is read: Get
 * drops an expired entry and returns null, so entries never read again stay in memory. Because
 * null means both missing and expired, a value stored as null looks absent to Contains.
 */
using System;
using System.Collections.Generic;

namespace PrilaVia.Utils
{
    /// <summary>A keyed in-memory cache, one per owning type, with optional absolute and sliding expiration.</summary>
    public class Cache
    {
        /// <summary>
        /// DateTime.Now never reaches MaxValue, so this deadline never passes.
        /// </summary>
        public static readonly DateTime NoAbsoluteExpiration = DateTime.MaxValue;
        /// <summary>
        /// A zero window turns sliding expiration off, as IsExpired tests for a positive window.
        /// </summary>
        public static readonly TimeSpan NoSlidingExpiration = TimeSpan.Zero;

        private class Entry
        {
            public object Value;
            public DateTime AbsoluteExpiration;
            public TimeSpan SlidingExpiration;
            public DateTime LastAccess;

            public bool IsExpired(DateTime now)
            {
                // With a 10-minute window and a last read at 12:00, a read at 12:10 or later finds
                // the entry expired; one at 12:05 succeeds and moves LastAccess to 12:05.
                return now >= AbsoluteExpiration
                       || (SlidingExpiration > TimeSpan.Zero && now - LastAccess >= SlidingExpiration);
            }
        }

        private readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>();
        private readonly Type owner;

        public Cache(Type owner)
        {
            this.owner = owner;
        }

        public Type Owner
        {
            get { return owner; }
        }

        public bool Contains(string key)
        {
            // Goes through Get, so it also renews the sliding window or removes an expired entry.
            return Get(key) != null;
        }

        public object Get(string key)
        {
            lock (entries)
            {
                Entry entry;
                if (!entries.TryGetValue(key, out entry))
                    return null;
                DateTime now = DateTime.Now;
                if (entry.IsExpired(now))
                {
                    entries.Remove(key);
                    return null;
                }
                entry.LastAccess = now;
                return entry.Value;
            }
        }

        public void Insert(string key, object value, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            lock (entries)
            {
                // Replaces any entry under the key, and its sliding window starts anew.
                entries[key] = new Entry
                                   {
                                       Value = value,
                                       AbsoluteExpiration = absoluteExpiration,
                                       SlidingExpiration = slidingExpiration,
                                       LastAccess = DateTime.Now
                                   };
            }
        }
    }
}
