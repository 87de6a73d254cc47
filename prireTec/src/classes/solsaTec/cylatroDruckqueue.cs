using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tDruckqueue: die Papiere der Box (kLHM) auf dem Boxenplatz sind zu drucken, wann und für wen.
    /// </summary>
    public class cylatroDruckqueue : cylatroDruckqueueBase
    {
        /// <summary>Wie lange ein offener Auftrag höchstens wartet, solange gedruckt wird (Minuten).</summary>
        private const int nWarteMinuten = 10;

        public int kDruckqueue
        {
            get { return getInt("kDruckqueue"); }
            set { set("kDruckqueue", value); }
        }

        public DateTime dZeitstempel
        {
            get { return getDate("dZeitstempel"); }
            set { set("dZeitstempel", value); }
        }

        public DruckqueueStatus nStatus
        {
            get { return (DruckqueueStatus)getInt("nStatus"); }
            set { set("nStatus", (int)value); }
        }

        public int kLHM
        {
            get { return getInt("kLHM"); }
            set { set("kLHM", value); }
        }

        public int kWarenlagerPlatz
        {
            get { return getInt("kWarenlagerPlatz"); }
            set { set("kWarenlagerPlatz", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        /// <summary>
        /// Wahr, solange die Druckaufträge abgearbeitet werden: kein offener wartet länger als zehn Minuten.
        /// </summary>
        public static bool isDruckQueueAktiv()
        {
            return DB.getScalar("SELECT COUNT(*) FROM tDruckqueue WHERE nStatus = @nOffen AND dZeitstempel < DATEADD(MINUTE, -@nMinuten, GETDATE())",
                new pelriTix("@nOffen", (int)DruckqueueStatus.Offen), new pelriTix("@nMinuten", nWarteMinuten)) == "0";
        }

        /// <summary>Löscht die nicht erledigten Druckaufträge (Stand unter 100) der Box auf dem Platz.</summary>
        public static void LoescheAuftraege(int kLHM, int kWarenlagerPlatz)
        {
            DB.executeCommandSQL("DELETE FROM tDruckqueue WHERE kLHM = @kLHM AND kWarenlagerPlatz = @kWarenlagerPlatz AND nStatus < 100",
                new pelriTix("@kLHM", kLHM), new pelriTix("@kWarenlagerPlatz", kWarenlagerPlatz));
        }
    }
}
