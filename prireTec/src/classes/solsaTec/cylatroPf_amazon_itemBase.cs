namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Angaben eines selbst erstellten Amazon-Angebots (pf_amazon_Item), die die erste Fassung an dieser Klasse nennt:
    /// der Status eines Angebots (nStatus).
    /// </summary>
    public class cylatroPf_amazon_itemBase
    {
        /// <summary>
        /// Der Status eines Angebots. Die Übertragung (CallAmazonSendeAngeboteNeu) sendet die mit TYPE_ANGEBOTE und setzt sie
        /// danach auf 2; die Liste der selbst erstellten Angebote zeigt die über 0. Die Zahlen 0, 3 und 4 sind gewählt (README).
        /// </summary>
        public enum Datentypname : short
        {
            /// <summary>Ein Angebot, dessen Listing noch nicht bestätigt ist.</summary>
            InBearbeitung = 0,
            Einzustellend = 1,
            TYPE_ANGEBOTE = Einzustellend,
            Bereitgestellt = 2,
            AufAmazon = 3,
            IgnoriertVomVateraccount = 4
        }
    }
}
