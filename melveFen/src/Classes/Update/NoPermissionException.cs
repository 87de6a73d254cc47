/*
 * Declares a SolvableException subclass whose four constructors each pass their title,
 * description, optional help link and optional inner exception unchanged to the matching base
 * constructor, adding no fields or logic.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Update
{

    public class NoPermissionException : SolvableException
    {
        public NoPermissionException(string cTitle, string cDescription)
            : base(cTitle, cDescription)
        {
        }

        public NoPermissionException(string cTitle, string cDescription, System.Exception innerException)
            : base(cTitle, cDescription, innerException)
        {
        }

        public NoPermissionException(string cTitle, string cDescription, string cHelpLink)
            : base(cTitle, cDescription, cHelpLink)
        {
        }

        /// <summary>
        /// Combines the help-link and inner-exception overloads, so callers can supply both at
        /// once.
        /// </summary>
        public NoPermissionException(string cTitle, string cDescription, string cHelpLink, System.Exception innerException)
            : base(cTitle, cDescription, cHelpLink, innerException)
        {
        }
    }



}
