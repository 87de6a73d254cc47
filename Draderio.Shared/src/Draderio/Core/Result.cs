using System;

namespace Draderio.Core
{
    /// <summary>
    /// Outcome of a call without a body: the request id and object version the server sent.
    /// </summary>
    public class Result
    {
        public Result(Guid requestId, DateTimeOffset? objectVersion)
        {
            RequestId = requestId;
            ObjectVersion = objectVersion;
        }

        public Guid RequestId { get; }

        public DateTimeOffset? ObjectVersion { get; }
    }
}
