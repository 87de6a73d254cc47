namespace prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungsliste
{
    /// <summary>
    /// Eine Rechnung in der Rechnungsliste der Verkaufsverwaltung: Nummer, Werte und ob sie extern erstellt ist.
    /// </summary>
    public class RechnungBase : VerkaufsvorgangBase
    {
        public string Rechnungsnummer { get; set; }

        public decimal WertNetto { get; set; }

        public decimal WertBrutto { get; set; }

        public bool IstExterneRechnung { get; set; }
    }
}
