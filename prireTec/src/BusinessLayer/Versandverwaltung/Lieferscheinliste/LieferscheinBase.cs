namespace prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste
{
    /// <summary>
    /// Ein Lieferschein der Lieferscheinliste (dbo.tLieferschein) mit der Zahl seiner versandten Pakete (tVersand.dVersendet)
    /// und dem, was sein Löschen verhindern kann: Dropshipping, Fulfillment, ein CYLATRO-Fulfillment-Auftrag, eine Retoure.
    /// </summary>
    public class LieferscheinBase
    {
        public int kLieferschein { get; set; }

        public string cLieferscheinNr { get; set; }

        /// <summary>Der Kunde des Auftrags, zu dem der Lieferschein gehört.</summary>
        public int kKunde { get; set; }

        public int nAnzahlVersendetePakete { get; set; }

        public bool IstDropshipping { get; set; }

        public bool IstFulfillment { get; set; }

        public bool IstCylatroFulfillment { get; set; }

        public bool IstRetourniert { get; set; }
    }
}
