namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Response
{
    /// <summary>
    /// The answer about the licence of the payment matching's banking SDK.
    /// </summary>
    public class ZahlungsabgleichSdkResponse : LicenseResponse
    {
    }
}
