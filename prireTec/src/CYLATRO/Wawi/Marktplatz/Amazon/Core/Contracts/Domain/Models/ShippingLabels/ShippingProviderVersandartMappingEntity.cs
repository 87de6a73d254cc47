using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ShippingLabels
{
    /// <summary>
    /// A carrier of Amazon's shipping services for a shipping method, and whether its labels are bought.
    /// </summary>
    public class ShippingProviderVersandartMappingEntity
    {
        public SimpleIdentityKey Key { get; set; }

        public ShippingProvider ShippingProvider { get; set; }

        public bool IsActive { get; set; }
    }
}
