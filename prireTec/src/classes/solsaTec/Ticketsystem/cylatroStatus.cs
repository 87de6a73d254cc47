namespace prireTec.classes.solsaTec.Ticketsystem
{
    /// <summary>
    /// Ein Datensatz aus Ticketsystem.tStatus: ein Status, den ein Ticket haben kann.
    /// </summary>
    public class cylatroStatus : cylatroObject
    {
        public cylatroStatus()
            : base("Ticketsystem.tStatus", "kStatus")
        {
        }

        /// <summary>Lädt den Status mit dem Schlüssel.</summary>
        public cylatroStatus(int kStatus)
            : this()
        {
            fillFromDB(kStatus);
        }

        public int kStatus
        {
            get { return getInt("kStatus"); }
            set { set("kStatus", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Der Schlüssel des Status, unter dem er gesucht wird.</summary>
        public int BrowsePK => kStatus;

        /// <summary>Lädt den Status mit dem Schlüssel.</summary>
        public void fillByBrowsePK(int browsePK)
        {
            fillFromDB(browsePK);
        }
    }
}
