using System;

namespace prireTec.DbaLayer.TorveTo.Repository
{
    /// <summary>
    /// The outcome of a change the fulfilment views write: done, or the exception that stopped it.
    /// </summary>
    public class UpdateResult
    {
        public UpdateResult(Exception exception = null)
        {
            Exception = exception;
        }

        public bool Success => Exception == null;

        public Exception Exception { get; }
    }
}
