using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag
{
    /// <summary>
    /// A position of a sales order (Verkauf.tAuftragPosition; in no file, written from its callers). Prices are in the
    /// order's currency, the rate in percent.
    /// </summary>
    public interface IAuftragPositionModel
    {
        /// <summary>The position's key; new until the order is saved.</summary>
        VerkaufAuftragPositionKey AuftragPositionKey { get; }

        /// <summary>The kind of the position (nType).</summary>
        Positionstyp Positionstyp { get; }

        /// <summary>The article; none for a position without one.</summary>
        ArtikelKey ArtikelKey { get; }

        /// <summary>The head of the bill of materials this position is a component of; none for any other.</summary>
        VerkaufAuftragPositionKey Stuecklistenvater { get; }

        /// <summary>Whether components of the position's bill of materials were added under it.</summary>
        bool IsStuecklistenVater { get; }

        /// <summary>Whether the position is a component of a bill of materials.</summary>
        bool IsStuecklistenkind { get; }

        string Artikelnummer { get; set; }

        /// <summary>The name printed on the documents (cName).</summary>
        string Bezeichnung { get; set; }

        /// <summary>The article's name in the standard language (cNameStandard).</summary>
        string NameStandard { get; set; }

        string Einheit { get; set; }

        string Hinweis { get; set; }

        decimal Menge { get; set; }

        /// <summary>The discount in percent.</summary>
        decimal Rabatt { get; set; }

        /// <summary>The tax rate in percent (fMwSt).</summary>
        decimal MwSt { get; set; }

        /// <summary>The net sales price of one unit (fVkNetto).</summary>
        decimal VkPreisNetto { get; set; }

        decimal VkNettoGesamt { get; set; }

        decimal VkBruttoGesamt { get; set; }

        /// <summary>The net purchase price of one unit (fEkNetto).</summary>
        decimal EkPreisNetto { get; set; }

        /// <summary>A gross total the marketplace fixed; where set, it is the position's gross total.</summary>
        decimal? WertBruttoGesamtFixiert { get; set; }

        /// <summary>A net total the marketplace fixed; where set, it is the position's net total.</summary>
        decimal? WertNettoGesamtFixiert { get; set; }

        /// <summary>The eBay transaction the position was sold in.</summary>
        int EbayTransactionKey { get; set; }

        /// <summary>The Amazon order position the position was sold in (kAmazonBestellungPos).</summary>
        AmazonAuftragPositionKey AmazonBestellungPosKey { get; set; }
    }
}
