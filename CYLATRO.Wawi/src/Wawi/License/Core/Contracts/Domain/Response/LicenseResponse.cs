using CYLATRO.Shared.Exceptions;

namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Response
{
    /// <summary>
    /// The licence server's answer about the licence of one product.
    /// </summary>
    public class LicenseResponse
    {
        public bool IsValid { get; set; }

        /// <summary>
        /// Throws where the licence is not valid, so that the work that needs it stops.
        /// </summary>
        public void ThrowIfInvalid()
        {
            if (!IsValid)
            {
                throw new SolvableException("Keine gültige Lizenz", "Für diese Funktion liegt keine gültige Lizenz vor.");
            }
        }
    }
}
