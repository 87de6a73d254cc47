namespace prireTec.classes.ShopAuftrag
{
    /// <summary>
    /// How a shop's order or customer is taken over: with the user's dialogs, or without (a bulk take-over, the sync).
    /// No file names a member of it.
    /// </summary>
    public interface IShopAuftragOperationen
    {
    }
}
