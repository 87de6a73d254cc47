namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Nummer des Fulfillment-Auftrags im Fulfillment-Netzwerk, wie die Rechnung an das Netzwerk sie trägt.
    /// </summary>
    public partial class cylatroLieferschein
    {
        /// <summary>
        /// Die Nummer, unter der das Netzwerk den Auftrag des Lieferscheins führt (tBestellung.cJfoid, wie das WMS sie liest);
        /// leer, solange er dort nicht angemeldet ist.
        /// </summary>
        public string CylatroFulfillmentAuftragsNummer => kBestellung > 0 ? new cylatroBestellung(kBestellung).cJfoid : string.Empty;
    }
}
