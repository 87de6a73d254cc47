using System;

namespace prireTec.classes.ConnectorClasses.Exceptions
{
    /// <summary>
    /// A call to a shop's connector failed, or the connector or the data it sent was refused; the message says why.
    /// </summary>
    public class ConnectorException : Exception
    {
        public ConnectorException(string message)
            : base(message)
        {
        }

        public ConnectorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
