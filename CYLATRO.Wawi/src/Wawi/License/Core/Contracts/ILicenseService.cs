using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;

namespace CYLATRO.Wawi.License.Core.Contracts
{
    /// <summary>
    /// Asks the licence server about a licence: the request names the product, the answer says whether it is valid.
    /// </summary>
    public interface ILicenseService
    {
        TResponse Request<TResponse>(LicenseRequest request) where TResponse : LicenseResponse, new();
    }
}
