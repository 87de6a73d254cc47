using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;

namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Request
{
    /// <summary>
    /// The licence of the payment matching modules that need no banking SDK (file imports: CSV, XML).
    /// </summary>
    public class ZahlungsabgleichFreeRequest : LicenseRequest<ZahlungsabgleichSdkResponse>
    {
    }
}
