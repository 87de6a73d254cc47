using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Attributes;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.FbaInbounds
{
    /// <summary>
    /// The states of an Amazon FBA inbound shipment plan, with the values that Amazon's inbound service reports (chosen:
    /// no file names them).
    /// </summary>
    public enum FbaInboundStatus
    {
        [MarketplaceExternalValue("ACTIVE")]
        Open = 0,

        [MarketplaceExternalValue("SHIPPED")]
        Successfully = 1,

        [MarketplaceExternalValue("VOIDED")]
        Finished = 2,
    }
}
