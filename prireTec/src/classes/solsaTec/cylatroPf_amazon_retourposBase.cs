namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Grundlage eines Datensatzes aus pf_amazon_retourpos, mit den Bearbeitungsständen einer Amazon-Retourenposition
    /// (nStatus), die die Gutschriftenliste zeigt und setzt.
    /// </summary>
    public abstract class cylatroPf_amazon_retourposBase : cylatroObject
    {
        protected cylatroPf_amazon_retourposBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>
        /// Der Bearbeitungsstand einer Retourenposition. Die Dateien nennen nur die Namen; die Zahlen sind gewählt
        /// (offen 0, wie eine neue Retoure ohne Gutschrift).
        /// </summary>
        public enum Status
        {
            Offen = 0,
            GutschriftErstellt = 1,
            RechnungVAZeilenErstellt = 2,
            Ersatzartikelgutschrift = 3,
            BestellungStorniert = 4,
            StorniertAmazon = 5,
            ManuellBearbeitet = 6,
            Anomalie = 7,
            Geschlossen = 8,
            Abgeschlossen = 9,
            Erhalten = 10,
            Angekommen = 11
        }

        /// <summary>
        /// Ob zur Retourenposition eine Gutschrift erstellt ist (nGutschriftStatus): 0 keine, wie die Korrektur der
        /// Gutschriften ihn zurücksetzt, 1 erstellt, wie die Gutschrift der Retoure ihn setzt.
        /// </summary>
        public enum GutschriftStatus
        {
            Keine = 0
        }
    }
}
