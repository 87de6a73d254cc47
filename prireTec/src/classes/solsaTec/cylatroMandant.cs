/*
 * Wraps a tMandant row and keeps a process-wide current client that callers can set. When none is
 * set, it is looked up in the main database by the name of the connected database.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMandant.
    /// </summary>
    public partial class cylatroMandant : cylatroObject
    {
        public cylatroMandant()
            : base("tMandant", "kMandant")
        {
        }

        public int kMandant
        {
            get { return getInt("kMandant"); }
            set { set("kMandant", value); }
        }

        private static cylatroMandant oAktuellerMandant;

        /// <summary>Der Mandant, an dem die Anmeldung angemeldet hat; sonst der der angemeldeten Datenbank, aus der Hauptdatenbank eazybusiness.</summary>
        public static cylatroMandant AktuellerMandant
        {
            get
            {
                // Only a value set from outside is cached. The lookup below runs again on every
                // get and its result is not stored, so assigning null brings the lookup back.
                if (oAktuellerMandant != null)
                    return oAktuellerMandant;
                var oMandant = new cylatroMandant();
                // The return value of fillFromDB is not checked, so a cDB without a matching row
                // still yields an object.
                oMandant.fillFromDB("SELECT * FROM eazybusiness.dbo.tMandant WHERE cDB = @cDB", new pelriTix("@cDB", DB.Datenbank));
                return oMandant;
            }
            set { oAktuellerMandant = value; }
        }

        public string cDB
        {
            get { return get("cDB", true); }
            set { set("cDB", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
