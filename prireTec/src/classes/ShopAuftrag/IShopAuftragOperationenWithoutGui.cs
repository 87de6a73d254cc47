namespace prireTec.classes.ShopAuftrag
{
    /// <summary>
    /// The take-over of a shop's order or customer that asks nobody (a bulk take-over, the sync).
    /// </summary>
    public interface IShopAuftragOperationenWithoutGui : IShopAuftragOperationen
    {
    }
}
