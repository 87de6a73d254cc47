using System;

namespace CYLATRO.Framework.Core.OAuth.Exceptions
{
    /// <summary>
    /// No token could be had: the configuration is missing, or the identity provider refused or did not answer.
    /// </summary>
    public class OAuthException : Exception
    {
        public OAuthException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
