/*
 * Same shape as ValidateAdminException: each constructor hands its title, description, help link
 * and inner exception unchanged to SolvableException, and the parameterless one supplies empty
 * strings for title and description.
 */
using System;
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Encryption.Exceptions
{
    public class ValidateCryptoSlotException : SolvableException
    {
        public ValidateCryptoSlotException() : this(string.Empty, string.Empty)
        {
        }

        public ValidateCryptoSlotException(string cTitle, string cDescription) : base(cTitle, cDescription)
        {
        }

        public ValidateCryptoSlotException(string cTitle, string cDescription, Exception innerException) : base(cTitle, cDescription, innerException)
        {
        }

        public ValidateCryptoSlotException(string cTitle, string cDescription, string cHelpLink) : base(cTitle, cDescription, cHelpLink)
        {
        }

        public ValidateCryptoSlotException(string cTitle, string cDescription, string cHelpLink, Exception innerException) : base(cTitle, cDescription, cHelpLink, innerException)
        {
        }
    }
}
