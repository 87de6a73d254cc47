namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Einlagerungsliste einer Sitzung des Wareneingangs: ihr Schlüssel ist die Sitzung (kSessionID), ihre Positionen sind
    /// die Wareneingänge der Sitzung.
    /// </summary>
    public class cylatroEinlagerungsliste : cylatroObject
    {
        public cylatroEinlagerungsliste()
            : base("tWarenLagerEingang", "kSessionID")
        {
        }

        public cylatroEinlagerungsliste(long kSessionID)
            : this()
        {
            this.kSessionID = kSessionID;
        }

        public long kSessionID
        {
            get { return getInt("kSessionID"); }
            set { set("kSessionID", (int)value); }
        }

        /// <summary>Die Wareneingänge der Sitzung, bei jedem Lesen geladen.</summary>
        public cylatroWarenlagereingangList Positionen
        {
            get
            {
                var lEingaenge = new cylatroWarenlagereingangList();
                lEingaenge.fillListFromDB("SELECT * FROM tWarenLagerEingang WHERE kSessionID = @kSessionID ORDER BY kWarenLagerEingang", true,
                    new pelriTix("@kSessionID", kSessionID));
                return lEingaenge;
            }
        }
    }
}
