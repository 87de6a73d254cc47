namespace prireTec.classes.ShopAuftrag
{
    /// <summary>
    /// The take-over of a shop's order or customer that may ask the user.
    /// </summary>
    public interface IShopAuftragOperationenWithGui : IShopAuftragOperationen
    {
    }
}
