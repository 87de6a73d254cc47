namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ShippingLabels
{
    /// <summary>
    /// A carrier that Amazon's shipping services offer.
    /// </summary>
    public class ShippingProvider
    {
        public string Name { get; set; }
    }
}
