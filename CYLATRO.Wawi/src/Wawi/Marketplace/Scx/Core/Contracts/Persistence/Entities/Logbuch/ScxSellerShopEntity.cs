namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch
{
    /// <summary>
    /// A seller shop of the SCX marketplace, by which log entries are named.
    /// </summary>
    public class ScxSellerShopEntity
    {
        public int ShopId { get; set; }
        public string Name { get; set; }
    }
}
