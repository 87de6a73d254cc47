using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using prireTec.classes.Interfaces;
using prireTec.classes.Models.ProxyBase.Interfaces;
using prireTec.classes.Models.Shop;

namespace prireTec.classes.Models.Artikeldetails.AusgabeWege
{
    /// <summary>
    /// An output channel of articles (a shop or an eBay account); Pk is the key of the shop or the account.
    /// </summary>
    public interface IAusgabeWeg : IProxyWithPk<IAusgabeWeg>
    {
        /// <summary>The channel's name; the channel picker's rows rename it.</summary>
        string Name { get; set; }

        /// <summary>What the channel gives out (the Wawi's texts, a shop's SEO texts or its descriptions); default: no kind.</summary>
        CylatroAusgabeWegTyp AusgabeWegTyp { get; }

        /// <summary>The channel's place among the channels.</summary>
        int Order { get; }

        /// <summary>Whether the channel is an eBay account (Pk is its kEbayuser), not a shop.</summary>
        bool IsTypeEbay { get; }

        /// <summary>The platform (tArtikelBeschreibung.kPlattform; 1: the Wawi itself) where the channel was read with an article's texts, else 0.</summary>
        int PlattformTyp { get; }

        /// <summary>Whether the channel is the Wawi itself (platform 1).</summary>
        bool IsTypeWawi { get; }

        /// <summary>The shop's key (tShop.kShop); the same as Pk for a shop.</summary>
        int ShopPk { get; }

        /// <summary>The kind of the shop (tShop.nTyp).</summary>
        ShopTyp ShopTyp { get; }

        /// <summary>The shop itself; null for an eBay account, or where the shop was not read with it.</summary>
        IShop Shop { get; }
    }
}
