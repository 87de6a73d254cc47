/*
 * Holds one cached value with a sliding expiry deadline. The deadline is set to now plus the
 * window at construction and again on every Value read, and ValueWithoutTouch leaves it unchanged.
 * IsValid stays true up to and including the deadline.
 */
using System;

namespace melveFen.Forms.Zahlungsabgleich.Caching
{
    internal sealed class CacheEntry<T>
    {
        private readonly TimeSpan _cacheDuration;
        private readonly T _value;
        private DateTime _endAt;

        public CacheEntry(T value, TimeSpan expirationWindow)
        {
            _value = value;
            _cacheDuration = expirationWindow;

            Touch();
        }

        public T Value
        {
            get
            {
                Touch();
                return _value;
            }
        }

        public T ValueWithoutTouch => _value;

        public bool IsValid => DateTime.Now <= _endAt;

        private void Touch()
        {
            _endAt = DateTime.Now + _cacheDuration;
        }
    }
}
