namespace CYLATRO.Wawi.Sync.Core.Logging;

/// <summary>
/// What a shop sync's log entries are written for: the shop (its key goes into each entry's kShop) and its name.
/// </summary>
public class DbeSLoggingInfo
{
    public int ShopId { get; set; }

    public string Shopname { get; set; }
}
