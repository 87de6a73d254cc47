using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;

namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Request
{
    /// <summary>
    /// Asks for the licence of the POS (Kassensystem) sync: how many POS shops it covers.
    /// </summary>
    public class PosKassensystemRequest : LicenseRequest<PosKassensystemResponse>
    {
    }
}
