using System;

namespace CYLATRO.Data.Contracts.Exceptions
{
    /// <summary>
    /// An entity that was looked up does not exist.
    /// </summary>
    public class EntityNotFoundException : Exception
    {
        public EntityNotFoundException(string message) : base(message)
        {
        }

        public EntityNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
