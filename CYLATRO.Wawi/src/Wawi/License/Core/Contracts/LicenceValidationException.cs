using CYLATRO.Wawi.License.Core.Contracts.Exceptions;

namespace CYLATRO.Wawi.License.Core.Contracts
{
    /// <summary>
    /// A licence check refused the work: <see cref="Titel"/> names the licence, the message says why.
    /// </summary>
    public class LicenceValidationException : LicenseExceptionBase
    {
        public LicenceValidationException(string titel, string message)
            : base(message)
        {
            Titel = titel;
        }

        /// <summary>The licence that was checked, as a window's title.</summary>
        public string Titel { get; }
    }
}
