namespace prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungskorrekturliste
{
    /// <summary>
    /// Eine Rechnungskorrektur (Gutschrift) in der Liste der Verkaufsverwaltung: Nummer, Werte und die korrigierte Rechnung.
    /// </summary>
    public class RechnungskorrekturBase : VerkaufsvorgangBase
    {
        public string Rechnungskorrekturnummer { get; set; }

        public decimal WertNetto { get; set; }

        public decimal WertBrutto { get; set; }

        /// <summary>Die korrigierte Rechnung; 0 ohne.</summary>
        public int RechnungId { get; set; }

        public string Rechnungsnummer { get; set; }
    }
}
