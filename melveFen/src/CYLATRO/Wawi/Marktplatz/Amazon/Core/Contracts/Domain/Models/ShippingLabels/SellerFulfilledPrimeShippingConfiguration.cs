namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ShippingLabels
{
    /// <summary>
    /// The seller-fulfilled Prime settings of a shipping method.
    /// </summary>
    public class SellerFulfilledPrimeShippingConfiguration
    {
        public int kVersandArt { get; set; }

        /// <summary>Whether a label that Amazon returns for a failed purchase is printed.</summary>
        public bool PrintErrorLabels { get; set; }
    }
}
