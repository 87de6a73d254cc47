using System;

namespace Draderio.Core
{
    /// <summary>
    /// Outcome of a call with a body: its value and the header metadata.
    /// </summary>
    public class Result<T> : Result
    {
        public Result(T value, Guid requestId, DateTimeOffset? objectVersion) : base(requestId, objectVersion)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
