namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Dtos.Shop
{
    /// <summary>
    /// An active SCX seller shop of the SCX sync's run (in no file, written from the sync services that read it).
    /// </summary>
    public class ScxSellerShopDto
    {
        public ShopScxDto ShopScx { get; set; }

        /// <summary>The seller shop's channel.</summary>
        public ScxChannelDto Channel { get; set; }
    }
}
