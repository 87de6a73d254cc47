namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tArtikel, über den einzelne Spalten (etwa Preise) geschrieben werden.
    /// </summary>
    public class dbArtikel : cylatroObject
    {
        public dbArtikel()
            : base("tArtikel", "kArtikel")
        {
        }

        /// <summary>Lädt den Artikel <paramref name="kArtikel"/>.</summary>
        public bool holeArtikel(int kArtikel)
        {
            return fillFromDB(kArtikel);
        }

        /// <summary>Wahr, wenn der Artikel Komponente einer Konfiguratorgruppe ist (tKonfigitem).</summary>
        public bool isKonfiggruppenMember()
        {
            return DB.getScalar("SELECT COUNT(*) FROM tKonfigitem WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", getInt("kArtikel"))) != "0";
        }

        /// <summary>Wahr beim Vater einer Variationskombination (nIstVater = 1).</summary>
        public bool isVater()
        {
            return getInt("nIstVater") == 1;
        }
    }
}
