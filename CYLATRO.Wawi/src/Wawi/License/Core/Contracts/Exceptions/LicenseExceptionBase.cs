using System;

namespace CYLATRO.Wawi.License.Core.Contracts.Exceptions
{
    /// <summary>
    /// A licence that a function needs is missing or could not be checked; the message for the user says which.
    /// </summary>
    public abstract class LicenseExceptionBase : Exception
    {
        protected LicenseExceptionBase(string message)
            : base(message)
        {
        }

        /// <summary>The text that a window shows the user.</summary>
        public virtual string GetMessageForGUI()
        {
            return Message;
        }
    }
}
