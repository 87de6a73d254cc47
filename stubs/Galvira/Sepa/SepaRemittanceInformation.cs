// Stand-in for the banking SDK's remittance information (not served by NuGet): free text and the structured part.
namespace Galvira.Sepa
{
    public sealed class SepaRemittanceInformation
    {
        public string Unstructured { get; set; }

        /// <summary>Null when the transaction has no structured remittance information.</summary>
        public SepaStructuredRemittanceInformation Structured { get; set; }
    }
}
