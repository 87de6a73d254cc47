using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Dtos.Shop
{
    /// <summary>
    /// The seller's account on one SCX channel (dbo.tShopScx), as the SCX sync services read it.
    /// </summary>
    public class ShopScxDto
    {
        public ShopKey ShopId { get; set; }

        public string SellerId { get; set; }

        /// <summary>Whether the channel's invoice and credit note documents are kept in the Wawi.</summary>
        public bool SaveDocuments { get; set; }

        /// <summary>The channel's payment method (dbo.tShopScx.kZahlungsart), if the seller set one.</summary>
        public int? ZahlungsartId { get; set; }
    }
}
