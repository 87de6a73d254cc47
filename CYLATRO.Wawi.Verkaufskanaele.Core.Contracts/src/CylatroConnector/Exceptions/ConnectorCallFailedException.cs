using System;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.CylatroConnector.Exceptions
{
    /// <summary>
    /// Represents an exception thrown when a connector call fails.
    /// </summary>
    public sealed class ConnectorCallFailedException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectorCallFailedException"/> class.
        /// </summary>
        public ConnectorCallFailedException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectorCallFailedException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ConnectorCallFailedException(string? message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectorCallFailedException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference if no inner exception is specified.</param>
        public ConnectorCallFailedException(string? message, Exception? innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectorCallFailedException"/> class.
        /// </summary>
        /// <param name="status">The fine grained status information for debugging purposes.</param>
        /// <param name="message">The message that describes the error.</param>
        public ConnectorCallFailedException(ConnectorCallFailureReason status, string? message)
            : base(message)
        {
            // Status is set only by this constructor; the parameterless, message-only and
            // inner-exception constructors leave it null. A caller that catches this exception
            // must therefore treat a null Status as "reason unknown" and not as a specific failure
            // reason. Add a reason parameter to a new constructor when one is needed, because the
            // other constructors cannot carry a Status.
            this.Status = status;
        }

        /// <summary>
        /// The status code
        /// </summary>
        public ConnectorCallFailureReason? Status { get; }
    }
}
