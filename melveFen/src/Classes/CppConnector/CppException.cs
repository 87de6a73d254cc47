using System;

namespace melveFen.Classes.CppConnector
{
    /// <inheritdoc />
    public class CppException : Exception
    {
        /// <inheritdoc />
        public CppException(string message) : base(message)
        {
        }
    }
}
