/*
 * Exception type carrying a message and an optional inner exception for failures in the refund
 * process.
 */
using System;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang
{
    public class RefundException : Exception
    {
        public RefundException() { }

        public RefundException(string message) : base(message) { }

        public RefundException(string message, Exception innerException) : base(message, innerException) { }
    }
}
