namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Aufträge an den Fulfillment-Dienst in den USA.
    /// </summary>
    public class cylatroFulfillmentOrderBuilder_TargetUS
    {
        /// <summary>Stand eines Fulfillment-Auftrags.</summary>
        public enum cAuftragStatus
        {
            Offen = 0,
            InBearbeitung = 1,
            Bereitgestellt = 2,
            Fehler = 3
        }
    }
}
