/*
 * Caches lists of items per key while capping the total number of items held across all keys at
 * the count given to the constructor. Get returns the cached list for a key or builds one from a
 * factory, and stores it only if it fits. TryAdd appends single items to a key's list while below
 * the cap. Once the cap is reached, TryAdd drops that key's whole list instead. _currentCount is
 * the shared running total that both methods keep in step with the stored lists.
 */
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Classes.Ebay.EbayLeecher.Cache
{
    public class ListCache<T>
    {
        private readonly int _maxCount;
        /// <summary>
        /// Lists are stored under arbitrary object keys, so lookups rely on the keys' Equals and
        /// GetHashCode.
        /// </summary>
        private readonly Dictionary<object, List<T>> _cache;
        private int _currentCount;

        public ListCache(int maxCount)
        {
            _cache = new Dictionary<object, List<T>>();

            // Zero is accepted; then Get never stores anything and TryAdd always returns early.
            if (maxCount < 0) throw new System.ArgumentException("Maximale Anzahl kleiner 0.");

            _maxCount = maxCount;
        }

        public List<T> Get(object key, System.Func<List<T>> alternativeFactory)
        {
            List<T> list;

            if (!_cache.TryGetValue(key, out list))
            {
                list = alternativeFactory.Invoke();

                if (list == null)
                {
                    list = new List<T>();
                }
                else
                {
                    // The factory's list is copied, so removing default entries does not change
                    // the caller's list. For int items this also strips zeros, since default(int)
                    // is 0.
                    list = new List<T>(list);
                    list.RemoveAll(t => object.Equals(t, default(T)));
                }

                // A list that is not stored is still returned. For example, with a cap of 10, a
                // current total of 8 and a new list of 3, 11 exceeds 10, so nothing is cached.
                // Empty lists are never cached, so the factory runs again on the next Get for that
                // key.
                if (list.Any() && list.Count + _currentCount <= _maxCount)
                {
                    _cache.Add(key, list);

                    _currentCount += list.Count;
                }
            }

            return list;
        }

        public void TryAdd(object key, T t)
        {
            if (object.Equals(t, default(T))) return;

            List<T> ts;
            _cache.TryGetValue(key, out ts);

            // The total never rises above the cap, so equality marks a full cache. For example,
            // with a cap of 3, all 3 used and 2 under this key, the key is removed, the total
            // falls to 1 and t is not added.
            if (_currentCount == _maxCount)
            {
                if (ts != null)
                {
                    _cache.Remove(key);

                    _currentCount -= ts.Count;
                }

                return;
            }

            if (ts == null)
            {
                _cache.Add(key, ts = new List<T>());
            }

            ts.Add(t);
            _currentCount++;
        }
    }
}
