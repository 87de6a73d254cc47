namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Spalten eines Datensatzes aus tArtikelSpeicher: eine Nummer, unter der ein Artikel gefunden wird.
    /// </summary>
    public class jallaZaspeicherBase : cylatroObject
    {
        /// <summary>Die Art der Nummer (nID). Der erste Stand gibt die Zahlen nicht an; sie sind der Reihe nach gewählt.</summary>
        public enum Nummernart
        {
            ISBN = 1,
            HAN = 2,
            UPC = 3,
            ASIN = 4,
            Gebinde_EAN = 5,
            Gebinde_UPC = 6,
            Lieferanten_Artikelnummer = 7,
            ExterneNummer = 8
        }

        public jallaZaspeicherBase()
            : base("tArtikelSpeicher", "kArtikel", "nID", "cNummer")
        {
        }
    }
}
