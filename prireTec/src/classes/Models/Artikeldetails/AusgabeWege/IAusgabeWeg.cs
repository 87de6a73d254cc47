using prireTec.classes.Models.ProxyBase.Interfaces;

namespace prireTec.classes.Models.Artikeldetails.AusgabeWege
{
    /// <summary>
    /// An output channel of articles (a shop or an eBay account); Pk is the key of the shop or the account.
    /// </summary>
    public interface IAusgabeWeg : IProxyWithPk<IAusgabeWeg>
    {
        string Name { get; }

        /// <summary>Whether the channel is an eBay account (Pk is its kEbayuser), not a shop.</summary>
        bool IsTypeEbay { get; }
    }
}
