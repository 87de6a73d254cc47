// Stand-in for the vendor's licence server, which cannot be reached here: it always refuses.
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;

namespace CYLATRO.Wawi.License.Core.ApplicationServices
{
    public class LicenseService : ILicenseService
    {
        public TResponse Request<TResponse>(LicenseRequest request) where TResponse : LicenseResponse, new()
        {
            return new TResponse { IsValid = false };
        }
    }
}
