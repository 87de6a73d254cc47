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
        }

        public EinkaufslisteEntity EinkaufslisteEntity { get; }

        public int ArtikelId => EinkaufslisteEntity.kArtikel;

        public string ArtNr => EinkaufslisteEntity.cArtNr;

        public string Name => EinkaufslisteEntity.cName;

        public decimal Anzahl => EinkaufslisteEntity.fAnzahl;

        public string Hinweis => EinkaufslisteEntity.cHinweis;

        public decimal EKNettoAktuell => EinkaufslisteEntity.fEKNettoAktuell;

        public int Lieferzeit => EinkaufslisteEntity.nLieferzeit;
    }
}
