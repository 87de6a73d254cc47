/*
 * Keeps up to a fixed number of items and finds one by predicate, falling back to a factory whose
 * result is stored while room remains; default values never count as a hit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Classes.Ebay.EbayLeecher.Cache
{
    public class SingleCache<T>
    {
        private readonly int _maxCount;
        private readonly List<T> _cache;

        public SingleCache(int maxCount)
        {
            if (maxCount < 0) throw new ArgumentException("SingleCache initialized with negative maxCount value");

            _maxCount = maxCount;
            _cache = new List<T>(_maxCount);
        }

        public T Get(Func<T, bool> predicate, Func<T> alternativeFactory)
        {
            // SingleOrDefault throws if two cached items match, so a predicate must single out one
            // item.
            var single = _cache.SingleOrDefault(predicate);

            if (Equals(single, default(T)))
            {
                single = alternativeFactory.Invoke();
                TryAdd(single);
            }

            return single;
        }

        public void TryAdd(T t)
        {
            if (Equals(t, default(T))) return;

            // Once full, new items are dropped, and later misses call the factory again.
            if (_cache.Count < _maxCount) _cache.Add(t);
        }
    }
}
