using System.Collections.Generic;

namespace prireTec.BusinessLayer.Einkaufsverwaltung
{
    /// <summary>
    /// The fields of an article search in the purchase list.
    /// </summary>
    public class LieferartikelSuchfeld : Suchfeld
    {
        private LieferartikelSuchfeld(string name, string spalte)
            : base(name, spalte)
        {
        }

        /// <summary>The purchase list's search: article number, name, barcode and manufacturer's number.</summary>
        public static readonly List<LieferartikelSuchfeld> Lieferartikelliste = new List<LieferartikelSuchfeld>
        {
            new LieferartikelSuchfeld("Artikelnummer", "tArtikel.cArtNr"),
            new LieferartikelSuchfeld("Artikelname", "tArtikelBeschreibung.cName"),
            new LieferartikelSuchfeld("Barcode", "tArtikel.cBarcode"),
            new LieferartikelSuchfeld("HAN", "tArtikel.cHAN")
        };
    }
}
