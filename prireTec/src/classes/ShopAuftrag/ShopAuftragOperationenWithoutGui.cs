namespace prireTec.classes.ShopAuftrag
{
    /// <summary>
    /// The take-over that asks nobody.
    /// </summary>
    public class ShopAuftragOperationenWithoutGui : IShopAuftragOperationenWithoutGui
    {
    }
}
