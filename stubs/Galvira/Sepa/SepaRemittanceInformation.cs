// Stand-in for the banking SDK's remittance information (not served by NuGet): its structured part.
namespace Galvira.Sepa
{
    public sealed class SepaRemittanceInformation
    {
        /// <summary>Null when the transaction has no structured remittance information.</summary>
        public SepaStructuredRemittanceInformation Structured { get; set; }
    }
}
