using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;

namespace prireTec.BusinessLayer.Logging.Sync
{
    /// <summary>
    /// A shop (or one of its sub-shops) to choose in a sync log viewer's entry filter: <see cref="None"/> (shop 0) restricts
    /// to no shop.
    /// </summary>
    public class FilterKonto
    {
        public FilterKonto(string name, int shopId, int subShopId, ShopTyp shopTyp)
        {
            Name = name;
            ShopId = shopId;
            SubShopId = subShopId;
            ShopTyp = shopTyp;
        }

        /// <summary>No restriction by shop.</summary>
        public static FilterKonto None { get; } = new FilterKonto("Alle Konten", 0, 0, ShopTyp.Wawi);

        public string Name { get; }

        public int ShopId { get; }

        public int SubShopId { get; }

        public ShopTyp ShopTyp { get; }

        public override bool Equals(object obj) => obj is FilterKonto other && other.ShopId == ShopId && other.SubShopId == SubShopId;

        public override int GetHashCode() => ShopId * 397 ^ SubShopId;

        public override string ToString() => Name;
    }
}
