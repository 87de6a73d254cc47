namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLagerPlatz.
    /// </summary>
    public partial class cylatroWarenlagerplatz : cylatroWarenlagerplatzBase
    {
        public cylatroWarenlagerplatz()
            : base("tWarenLagerPlatz", "kWarenLagerPlatz")
        {
        }

        /// <summary>Lädt den Lagerplatz mit dem Schlüssel.</summary>
        public cylatroWarenlagerplatz(int kWarenLagerPlatz)
            : this()
        {
            fillFromDB(kWarenLagerPlatz);
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kWarenLagerPlatz
        {
            get { return getInt("kWarenLagerPlatz"); }
            set { set("kWarenLagerPlatz", value); }
        }
    

        public Status nStatus
        {
            get { return (Status)getInt("nStatus"); }
            set { set("nStatus", (int)value); }
        }

        public int nInvGezaehlt
        {
            get { return getInt("nInvGezaehlt"); }
            set { set("nInvGezaehlt", value); }
        }

        public Platztyp kWarenLagerPlatzTyp
        {
            get { return (Platztyp)getInt("kWarenLagerPlatzTyp"); }
            set { set("kWarenLagerPlatzTyp", (int)value); }
        }

        public string cStatus
        {
            get { return get("cStatus", true); }
            set { set("cStatus", value); }
        }

        public string cKommentar
        {
            get { return get("cKommentar", true); }
            set { set("cKommentar", value); }
        }

        public System.DateTime dWmsInventurDatum
        {
            get { return getDate("dWmsInventurDatum"); }
            set { set("dWmsInventurDatum", value); }
        }

        public double fGewichtMax
        {
            get { return getDouble("fGewichtMax"); }
            set { set("fGewichtMax", value); }
        }
    

        public int kWarenLager
        {
            get { return getInt("kWarenLager"); }
            set { set("kWarenLager", value); }
        }
    }
}
