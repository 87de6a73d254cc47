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

        public System.DateTime? dErstellt { get; set; }

        public string cAuftragsNr { get; set; }

        public string cKundenNr { get; set; }

        /// <summary>Wie weit der Auftrag des Lieferscheins berechnet ist (Verkauf.tAuftragEckdaten.nRechnungStatus: 0 offen, 1 teilweise, 2 erstellt).</summary>
        public int nRechnungStatus { get; set; }

        public string LieferadresseFirma { get; set; }

        public string LieferadresseVorname { get; set; }

        public string LieferadresseNachname { get; set; }

        public string LieferadresseOrt { get; set; }

        public string LieferadresseLand { get; set; }
    }
}
