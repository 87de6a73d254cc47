/*
 * Cancel exception subtype for a cancellation caused by an error; it adds no members and passes
 * messages and inner exceptions to CancelException.
 */
namespace melveFen.Classes.Versand.SendungsdatenImport.Worker.Exceptions
{
    using System;

    internal class ErrorCancelException : CancelException
    {
        public ErrorCancelException()
        {
        }

        public ErrorCancelException(string message)
            : base(message)
        {
        }

        public ErrorCancelException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
