/*
 * Exception for a mail that could not be sent: both constructors pass the fixed German title to
 * the solvable-exception base, along with the caller's description and, optionally, the inner
 * exception.
 */
namespace melveFen.Classes.Mail.Exceptions
{
    using System;
    using lormeDor.Exceptions;

    public class cylatroMailException : cylatroSolvableException
    {
        public const string TITLE = "Die Mail konnte nicht versendet werden";

        public cylatroMailException(string cDescription)
            : base(TITLE, cDescription)
        {

        }

        public cylatroMailException(string cDescription, Exception innerException)
            : base(TITLE, cDescription, innerException)
        {
            
        }
    }
}
