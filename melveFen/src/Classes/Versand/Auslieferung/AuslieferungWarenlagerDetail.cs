namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Woraus eine Reservierung nimmt: ein Wareneingang (tWarenLagerEingang) mit der Menge, die er hergibt, oder, für einen Artikel ohne
    /// Lagerführung, ein Lager mit der Menge.
    /// </summary>
    internal class AuslieferungWarenlagerDetail
    {
        private AuslieferungWarenlagerDetail(int warenlagerId, int warenlagereingangId, decimal menge)
        {
            WarenlagerId = warenlagerId;
            WarenlagereingangId = warenlagereingangId;
            Menge = menge;
        }

        /// <summary>Das Lager (kWarenLager); 0 bei einem Wareneingang, dessen Platz das Lager nennt.</summary>
        public int WarenlagerId { get; }

        /// <summary>Der Wareneingang (kWarenLagerEingang); 0, wenn ohne Bestand aus dem Lager geliefert wird.</summary>
        public int WarenlagereingangId { get; }

        public decimal Menge { get; }

        public static AuslieferungWarenlagerDetail CreateForWarenlager(int kWarenlager, decimal menge) => new AuslieferungWarenlagerDetail(kWarenlager, 0, menge);

        public static AuslieferungWarenlagerDetail CreateForWarenlagereingang(int kWarenLagerEingang, decimal menge) => new AuslieferungWarenlagerDetail(0, kWarenLagerEingang, menge);
    }
}
