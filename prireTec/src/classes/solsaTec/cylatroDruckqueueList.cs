namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tDruckqueue.
    /// </summary>
    public class cylatroDruckqueueList : cylatroObjectList<cylatroDruckqueue>
    {
        /// <summary>Füllt die Liste mit den gescheiterten Druckaufträgen der Boxen des Lagers, mit der Nummer der Box (cLhmId).</summary>
        public void fillWithErrors(int kWarenLager)
        {
            fillListFromDB("SELECT tDruckqueue.*, tLHM.cLHMId AS cLhmId FROM tDruckqueue JOIN tLHM ON tLHM.kLHM = tDruckqueue.kLHM " +
                "WHERE tLHM.kWarenlager = @kWarenLager AND tDruckqueue.nStatus > @nOffen AND tDruckqueue.nStatus < 100 ORDER BY tDruckqueue.dZeitstempel", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nOffen", (int)cylatroDruckqueueBase.DruckqueueStatus.Offen));
        }
    }
}
