namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Response
{
    /// <summary>
    /// The licence server's answer about the licence of one product.
    /// </summary>
    public class LicenseResponse
    {
        public bool IsValid { get; set; }
    }
}
