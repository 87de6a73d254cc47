/*
 * Passes a table name and its key columns on to cylatroObject and exposes the article number,
 * article key and bill-of-materials key as typed accessors over the same named columns.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tArtikel: Schlüssel, Artikelnummer und Stückliste.
    /// </summary>
    public class jallaZaBase : cylatroObject
    {
        /// <summary>
        /// Protected, so only derived classes build it; jallaZa passes "tArtikel" with the single
        /// key column "kArtikel".
        /// </summary>
        protected jallaZaBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kStueckliste
        {
            get { return getInt("kStueckliste"); }
            set { set("kStueckliste", value); }
        }
    }
}
