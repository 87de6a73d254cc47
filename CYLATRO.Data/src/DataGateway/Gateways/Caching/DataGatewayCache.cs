using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts;

namespace CYLATRO.Data.DataGateway.Gateways.Caching
{
    /// <summary>
    /// Keeps what a gateway read from the database of its context. The delegate that reads a value
    /// is its key; every caller gets its own deep clone.
    /// </summary>
    public class DataGatewayCache
    {
        private readonly IDatabaseContext _context;

        private readonly Dictionary<Delegate, object> _entries = new Dictionary<Delegate, object>();

        public DataGatewayCache(IDatabaseContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Reads the value now. Adding the same delegate again reads it anew.
        /// </summary>
        public void Add<T>(Func<T> read)
        {
            lock (_entries)
            {
                _entries[read] = read();
            }
        }

        /// <summary>
        /// Reads the value on first use.
        /// </summary>
        public T Get<T>(Func<T> read) where T : IDeepCloneable<T>
        {
            object value;
            lock (_entries)
            {
                if (!_entries.TryGetValue(read, out value))
                {
                    value = read();
                    _entries[read] = value;
                }
            }

            return ((T)value).DeepClone();
        }
    }
}
