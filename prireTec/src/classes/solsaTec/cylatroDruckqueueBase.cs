namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Spalten eines Datensatzes aus tDruckqueue: ein Druckauftrag des WMS für die Papiere einer Versandbox.
    /// </summary>
    public class cylatroDruckqueueBase : cylatroObject
    {
        /// <summary>
        /// Der Stand eines Druckauftrags (nStatus). Unter 100 ist er nicht erledigt; die Zahlen gibt der erste Stand nicht an,
        /// sie sind der Reihe nach gewählt: offen, dann die Gründe, aus denen ein Druck scheitert.
        /// </summary>
        public enum DruckqueueStatus
        {
            Offen = 0,
            PRINT_TERMINATED_BY_USER = 1,
            PRINT_FAILED = 2,
            WAREHOUSE_BLOCKED = 3,
            ERROR = 4,
            QUEUE_TERMINATED_BY_USER = 5,
            QUEUE_TIMEOUT = 6,
            FQ_CONNECTION_BROKE = 7
        }

        public cylatroDruckqueueBase()
            : base("tDruckqueue", "kDruckqueue")
        {
        }
    }
}
