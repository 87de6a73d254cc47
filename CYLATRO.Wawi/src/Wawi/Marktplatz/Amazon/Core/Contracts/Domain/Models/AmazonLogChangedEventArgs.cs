using System;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models
{
    /// <summary>
    /// A message that an Amazon service reports while it works, with its level and, for an error, the exception; the
    /// caller's logger writes it.
    /// </summary>
    public class AmazonLogChangedEventArgs : EventArgs
    {
        public AmazonLogChangedEventArgs(AmazonLoglevel amazonLoglevel, string message, Exception exception = null)
        {
            AmazonLoglevel = amazonLoglevel;
            Message = message;
            Exception = exception;
        }

        public AmazonLoglevel AmazonLoglevel { get; }

        public string Message { get; }

        public Exception Exception { get; }
    }
}
