using prireTec.DbaLayer.Einkaufsverwaltung.Entity;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository.Business
{
    /// <summary>
    /// A purchase list row to be ordered, read through its entity.
    /// </summary>
    public class LieferartikelBusiness
    {
        public LieferartikelBusiness(EinkaufslisteEntity einkaufslisteEntity)
        {
            EinkaufslisteEntity = einkaufslisteEntity;
            Anzahl = einkaufslisteEntity.fAnzahl;
        }

        public EinkaufslisteEntity EinkaufslisteEntity { get; }

        public int ArtikelId => EinkaufslisteEntity.kArtikel;

        public string ArtNr => EinkaufslisteEntity.cArtNr;

        public string Name => EinkaufslisteEntity.cName;

        /// <summary>The quantity to order: the row's, until the ordering sets the real order quantity.</summary>
        public decimal Anzahl { get; set; }

        public long kArtikelEinkaufsliste => EinkaufslisteEntity.kArtikelEinkaufsliste;

        public int LieferantId => EinkaufslisteEntity.kLieferant;

        public string Hinweis => EinkaufslisteEntity.cHinweis;

        public decimal EKNettoAktuell => EinkaufslisteEntity.fEKNettoAktuell;

        public int Lieferzeit => EinkaufslisteEntity.nLieferzeit;
    }
}
