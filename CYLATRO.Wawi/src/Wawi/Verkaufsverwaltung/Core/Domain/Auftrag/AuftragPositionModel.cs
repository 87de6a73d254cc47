using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Auftrag
{
    /// <summary>
    /// A position of an <see cref="AuftragModel"/> (in no file; written from the callers of <see cref="IAuftragPositionModel"/>):
    /// besides what the contract shows, its tax class and key and, for a component, the head of its bill of materials.
    /// </summary>
    public class AuftragPositionModel : IAuftragPositionModel
    {
        public AuftragPositionModel(Positionstyp positionstyp, ArtikelKey artikelKey)
        {
            Positionstyp = positionstyp;
            ArtikelKey = artikelKey;
        }

        public VerkaufAuftragPositionKey AuftragPositionKey { get; internal set; } = new VerkaufAuftragPositionKey(0);

        public Positionstyp Positionstyp { get; internal set; }

        public ArtikelKey ArtikelKey { get; }

        /// <summary>The head of the bill of materials this position is a component of.</summary>
        public AuftragPositionModel Vater { get; internal set; }

        public VerkaufAuftragPositionKey Stuecklistenvater => Vater?.AuftragPositionKey;

        public bool IsStuecklistenVater { get; internal set; }

        public bool IsStuecklistenkind => Vater != null;

        public SteuerklasseKey SteuerklasseKey { get; internal set; }

        public SteuerschluesselKey SteuerschluesselKey { get; internal set; }

        public string Artikelnummer { get; set; }

        public string Bezeichnung { get; set; }

        public string NameStandard { get; set; }

        public string Einheit { get; set; }

        public string Hinweis { get; set; }

        public decimal Menge { get; set; }

        public decimal Rabatt { get; set; }

        public decimal MwSt { get; set; }

        public decimal VkPreisNetto { get; set; }

        public decimal VkNettoGesamt { get; set; }

        public decimal VkBruttoGesamt { get; set; }

        public decimal EkPreisNetto { get; set; }

        public decimal? WertBruttoGesamtFixiert { get; set; }

        public decimal? WertNettoGesamtFixiert { get; set; }

        public int EbayTransactionKey { get; set; }

        public AmazonAuftragPositionKey AmazonBestellungPosKey { get; set; }
    }
}
