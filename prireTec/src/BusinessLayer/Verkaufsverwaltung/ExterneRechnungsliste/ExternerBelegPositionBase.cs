namespace prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste
{
    /// <summary>
    /// Eine Position eines externen Belegs in der Liste der externen Rechnungen der Verkaufsverwaltung, mit ihrer
    /// Vaterposition.
    /// </summary>
    public class ExternerBelegPositionBase : BusinessBase<int>
    {
        public int ExternerBelegPositionPositionVaterId { get; set; }

        public string Artikelnummer { get; set; }

        public decimal Anzahl { get; set; }

        public decimal SummeBrutto { get; set; }
    }
}
