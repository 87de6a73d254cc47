namespace prireTec.classes.ShopAuftrag
{
    /// <summary>
    /// The take-over that may ask the user; no file names a question it asks.
    /// </summary>
    public class ShopAuftragOperationenWithGui : IShopAuftragOperationenWithGui
    {
    }
}
