namespace prireTec.classes
{
    /// <summary>
    /// Die Steuer eines Verkaufs, wie <see cref="Steuer.GetSteuersatz"/> sie ermittelt.
    /// </summary>
    public class SteuerErgebnis
    {
        /// <summary>Der Steuersatz in Prozent.</summary>
        public double Steuersatz { get; set; }

        /// <summary>
        /// Die Steuereinstellung des Verkaufs (nSteuereinstellung, die Zahlen von SalesOrderTaxSetting): 0 mit Umsatzsteuer,
        /// 10 innergemeinschaftliche Lieferung, 20 steuerfrei (Drittland).
        /// </summary>
        public int Steuerkennzeichen { get; set; }

        /// <summary>Die Umsatzsteuer-ID des Händlers (tFirma.cUSTID).</summary>
        public string UstId { get; set; }
    }
}
