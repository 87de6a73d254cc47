// Stand-in for the banking SDK's structured remittance information (not served by NuGet).
namespace Galvira.Sepa
{
    public sealed class SepaStructuredRemittanceInformation
    {
        /// <summary>The creditor's reference (e.g. an RF reference).</summary>
        public string CreditorReference { get; set; }
    }
}
