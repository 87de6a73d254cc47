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

        /// <summary>Der Mandant der angemeldeten Datenbank, aus der Hauptdatenbank eazybusiness.</summary>
        public static cylatroMandant AktuellerMandant
        {
            get
            {
                var oMandant = new cylatroMandant();
                oMandant.fillFromDB("SELECT * FROM eazybusiness.dbo.tMandant WHERE cDB = @cDB", new pelriTix("@cDB", DB.Datenbank));
                return oMandant;
            }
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
