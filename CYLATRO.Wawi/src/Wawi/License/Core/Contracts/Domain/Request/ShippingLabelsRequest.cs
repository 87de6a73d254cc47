using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;

namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Request
{
    /// <summary>
    /// Asks for the licence of the shipping labels that the shipping cloud creates (not needed for Amazon Prime's own).
    /// </summary>
    public class ShippingLabelsRequest : LicenseRequest<LicenseResponse>
    {
    }
}
