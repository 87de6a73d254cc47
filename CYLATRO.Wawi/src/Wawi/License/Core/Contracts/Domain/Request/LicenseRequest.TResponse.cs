using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;

namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Request
{
    /// <summary>
    /// A question to the licence server that <typeparamref name="TResponse"/> answers.
    /// </summary>
    public abstract class LicenseRequest<TResponse> : LicenseRequest
        where TResponse : LicenseResponse, new()
    {
    }
}
