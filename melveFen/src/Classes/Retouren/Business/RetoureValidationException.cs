using System;

namespace melveFen.Classes.Retouren.Business
{
    /// <summary>	An exception for indicating retoure validation failure. </summary>
    public class RetoureValidationException : Exception
    {
        /// <summary>	Initializes a new instance of the <see cref="RetoureValidationException" /> class.	</summary>
        /// <param name="reason">	reason.	</param>
        public RetoureValidationException(string reason)
            : base(reason)
        {
        }
    }
}
