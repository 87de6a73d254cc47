using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Orders
{
    /// <summary>
    /// The Amazon orders (pf_amazon_bestellung) as the take-over into Wawi orders changes them.
    /// </summary>
    public interface IAmazonAuftragService
    {
        /// <summary>Writes the order's take-over state (nStatus: 20 taken over, 40 failed on currency or tax).</summary>
        void SetOrderStatus(AmazonAuftragKey amazonAuftrag, int status);
    }
}
