// Stand-in for the banking SDK's financial institution (not served by NuGet): a bank by BIC or by another id.
namespace Galvira.Sepa
{
    public sealed class SepaFinancialInstitutionIdentification
    {
        public SepaBIC BIC { get; set; }

        /// <summary>Another id of the bank (clearing system member id or proprietary), when it has no BIC.</summary>
        public string OtherId { get; set; }
    }
}
