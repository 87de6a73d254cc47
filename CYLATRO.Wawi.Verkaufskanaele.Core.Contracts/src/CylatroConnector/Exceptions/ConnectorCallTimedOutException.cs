using System;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.CylatroConnector.Exceptions
{
    /// <summary>
    /// Represents an exception thrown when connector call times out.
    /// </summary>
    public sealed class ConnectorCallTimedOutException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectorCallTimedOutException"/> class.
        /// </summary>
        public ConnectorCallTimedOutException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectorCallTimedOutException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ConnectorCallTimedOutException(string? message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectorCallTimedOutException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference if no inner exception is specified.</param>
        public ConnectorCallTimedOutException(string? message, Exception? innerException)
            : base(message, innerException)
        {
        }
    }
}
