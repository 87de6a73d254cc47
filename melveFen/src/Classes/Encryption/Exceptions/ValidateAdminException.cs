/*
 * SolvableException subclass whose constructors only forward title, description, optional help
 * link and optional inner exception to the matching base constructors, with the parameterless form
 * supplying empty title and description; how those values are shown or used is up to
 * SolvableException.
 */
using System;
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Encryption.Exceptions
{
    public class ValidateAdminException : SolvableException
    {
        public ValidateAdminException() : this(string.Empty, string.Empty)
        {
        }

        public ValidateAdminException(string cTitle, string cDescription) : base(cTitle, cDescription)
        {
        }

        public ValidateAdminException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
        {
        }

        public ValidateAdminException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
        {
        }

        public ValidateAdminException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
        {
        }
    }
}
