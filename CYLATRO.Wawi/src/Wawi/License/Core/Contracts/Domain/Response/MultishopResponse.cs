namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Response
{
    /// <summary>
    /// The answer about the licence of several shops (Multishop).
    /// </summary>
    public class MultishopResponse : LicenseResponse
    {
    }
}
