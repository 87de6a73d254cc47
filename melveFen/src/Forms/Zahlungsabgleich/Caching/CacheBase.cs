/*
 * Stores values by key in a concurrent dictionary, each wrapped in a CacheEntry with a sliding
 * expiry window of 15 minutes unless a subclass changes ExpirationWindow. Hits, TryGetValue and
 * Add call Cleanup, which purges expired entries at most once per five minutes. Reads do not check
 * IsValid, so an expired entry can still be returned and revived until a purge removes it.
 * RemoveAll with a predicate inspects values without restarting their windows.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shared.Extensions;

namespace melveFen.Forms.Zahlungsabgleich.Caching
{
    public abstract class CacheBase<TKey,TValue>
    {
        private readonly ConcurrentDictionary<TKey, CacheEntry<TValue>> _cache;
        private readonly object _syncObj;
        private DateTime _nextCleanup;
        protected TimeSpan ExpirationWindow;

        protected CacheBase()
        {
            _cache = new ConcurrentDictionary<TKey, CacheEntry<TValue>>();
            _syncObj = new object();
            ExpirationWindow = TimeSpan.FromMinutes(15);
            _nextCleanup = DateTime.Now + TimeSpan.FromMinutes(5);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            if (_cache.TryGetValue(key, out var entry))
            {
                value = entry.Value;
                Cleanup();
                return true;
            }
            value = default(TValue);
            Cleanup();
            return false;
        }

        /// <summary>
        /// On a miss the factory runs unlocked on the calling thread, so concurrent misses on one
        /// key can each call it; TryAdd keeps the first stored entry, yet every caller gets its own
        /// value.
        /// </summary>
        public TValue GetOrCreateValue(TKey key, Func<TValue> valueFactory)
        {
            if (_cache.TryGetValue(key, out var entry))
            {
                var value = entry.Value;
                Cleanup();
                return value;
            }

            //erstmal blockend beschaffen
            entry = new CacheEntry<TValue>(valueFactory(), ExpirationWindow);
            _cache.TryAdd(key, entry);

            return entry.Value;
        }

        public void Add(TKey key, TValue value)
        {
            // TryAdd leaves an existing entry for the key unchanged.
            _cache.TryAdd(key, new CacheEntry<TValue>(value, ExpirationWindow));
            Cleanup();
        }

        public void RemoveAll(Predicate<TValue> predicate) =>
            RemoveAll(_cache.Where(kvp => predicate(kvp.Value.ValueWithoutTouch)).Select(kvp => kvp.Key).ToList());

        public void RemoveAll(IEnumerable<TKey> keys)
        {
            foreach (var key in keys)
            {
                _cache.TryRemove(key, out _);
            }
        }

        public void Remove(TKey key) => RemoveAll(key.Yield());

        protected virtual void Cleanup()
        {
            // The unlocked time check keeps most calls cheap, and the lock serializes purges once
            // the interval has passed.
            if (_nextCleanup >= DateTime.Now)
            {
                return;
            }

            lock (_syncObj)
            {
                RemoveAll(_cache.Where(item => !item.Value.IsValid).Select(item => item.Key).ToList());
                _nextCleanup = DateTime.Now + TimeSpan.FromMinutes(5);
            }
        }
    }
}
