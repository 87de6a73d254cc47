namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Aufträge an den Fulfillment-Dienst in den USA.
    /// </summary>
    public class cylatroFulfillmentOrderBuilder_TargetUS
    {
        /// <summary>
        /// Stand eines Fulfillment-Auftrags, wie tFulfillmentAuftrag.nStatus ihn führt (die Aktionen der Fulfillment-Aufträge
        /// setzen 1 offen, 30 in Bearbeitung, 50 abgeschlossen; 40 ist der Fehler, den das erneute Senden wieder aufnimmt).
        /// </summary>
        public enum cAuftragStatus
        {
            Offen = 1,
            InBearbeitung = 30,
            Fehler = 40,
            Bereitgestellt = 50
        }
    }
}
