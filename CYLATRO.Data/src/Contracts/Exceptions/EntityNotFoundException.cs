using System;

namespace CYLATRO.Data.Contracts.Exceptions
{
    /// <summary>
    /// An entity looked up by its key does not exist.
    /// </summary>
    public class EntityNotFoundException<TKey> : Exception
    {
        public EntityNotFoundException(TKey key, string message) : base(message)
        {
        }
    }
}
