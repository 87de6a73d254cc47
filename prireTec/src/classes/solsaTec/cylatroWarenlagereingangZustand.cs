/*
 * Exposes one row of the stock-on-location query as read-only properties, each reading its result
 * column by name through getters inherited from cylatroWarenlagereingang. The column names match
 * the aliases that cylatroWarenlagereingangZustandList selects, so renaming an alias there breaks
 * the matching property here.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Bestand eines Artikels auf einem Lagerplatz je Charge, MHD und Retourenposition, mit seinem Zustand (eine Zeile von
    /// <see cref="cylatroWarenlagereingangZustandList"/>). Farbe und Kommentar des Zustands und Grund der Retoure liefert die
    /// Abfrage nicht; sie bleiben leer.
    /// </summary>
    public class cylatroWarenlagereingangZustand : cylatroWarenlagereingang
    {
        public string ArtNr => GetStringOrDefault("ArtNr");

        public string Name => GetStringOrDefault("Name");

        public string Barcode => GetStringOrDefault("Barcode");

        public string HAN => GetStringOrDefault("HAN");

        /// <summary>
        /// The query formats the best-before date with SQL style 104 (dd.mm.yyyy) and gives an
        /// empty string when there is no date.
        /// </summary>
        public string MhdAlsText => GetStringOrDefault("MhdAlsText");

        public string UPC => GetStringOrDefault("UPC");

        public string ISBN => GetStringOrDefault("ISBN");

        /// <summary>
        /// The sum of fAnzahlAktuell over the grouped entries, converted to FLOAT in the query so
        /// that it reads as a double.
        /// </summary>
        public double AnzahlGesamt => GetDoubleOrDefault("AnzahlGesamt");

        public double AnzahlGesamtRes => GetDoubleOrDefault("AnzahlGesamtRes");

        public int ArtikelPk => GetInt32OrDefault("ArtikelPk");

        public int BildVorhanden => GetInt32OrDefault("BildVorhanden");

        /// <summary>
        /// Starts at 1, follows the query's sort order, and is the value that paging filters on.
        /// </summary>
        public int Rownum => GetInt32OrDefault("Rownum");

        /// <summary>
        /// 1 when cTeilbar is 'Y', otherwise 0.
        /// </summary>
        public int Teilbar => GetInt32OrDefault("Teilbar");

        public int MhdArtikel => GetInt32OrDefault("MhdArtikel");

        public int ChargenArtikel => GetInt32OrDefault("ChargenArtikel");

        /// <summary>
        /// Set by the query to 1 when tArtikel.cLagerArtikel is 'Y', otherwise 0.
        /// </summary>
        public int SeriennummernArtikel => GetInt32OrDefault("SeriennummernArtikel");

        public string Zustand => GetStringOrDefault("Zustand");

        public int kZustand => GetInt32OrDefault("kZustand");

        public string ZustandFarbe => GetStringOrDefault("ZustandFarbe");

        public string ZustandKommentar => GetStringOrDefault("ZustandKommentar");

        public string ZustandRetourePos => GetStringOrDefault("ZustandRetourePos");

        public string Grund => GetStringOrDefault("Grund");

        public string GrundKommentar => GetStringOrDefault("GrundKommentar");

        public string cRetoureNr => GetStringOrDefault("cRetoureNr");

        public int kRMRetourePos => GetInt32OrDefault("kRMRetourePos");
    }
}
