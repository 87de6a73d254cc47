/*
 * Carries the data for one article label as an immutable value: the constructor stores the article
 * key, article number, label count, barcode, supplier article number and name in get-only
 * properties, so a label cannot change once it is built.
 */
namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Etikettenausgabe
{
    /// <summary>
    /// Ein Artikeletikett, das in der gegebenen Anzahl gedruckt wird.
    /// </summary>
    public class EtikettenausgabeEtikett
    {
        public EtikettenausgabeEtikett(int kArtikel, string cArtNr, int nAnzahl, string cBarcode, string cLieferantenArtNr, string cName)
        {
            this.kArtikel = kArtikel;
            this.cArtNr = cArtNr;
            this.nAnzahl = nAnzahl;
            this.cBarcode = cBarcode;
            this.cLieferantenArtNr = cLieferantenArtNr;
            this.cName = cName;
        }

        public int kArtikel { get; }

        public string cArtNr { get; }

        /// <summary>
        /// Die Anzahl der Etiketten.
        /// </summary>
        public int nAnzahl { get; }

        public string cBarcode { get; }

        public string cLieferantenArtNr { get; }

        public string cName { get; }
    }
}
