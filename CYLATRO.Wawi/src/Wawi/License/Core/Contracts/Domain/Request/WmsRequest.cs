using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;

namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Request
{
    /// <summary>
    /// Asks for the licence of the warehouse management (WMS).
    /// </summary>
    public class WmsRequest : LicenseRequest<LicenseResponse>
    {
        /// <summary>Asks only for the licence's status.</summary>
        public WmsRequest Status()
        {
            NurStatus = true;
            return this;
        }
    }
}
