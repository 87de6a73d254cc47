namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFormularFaxeinstellung: über welchen Faxdrucker ein Formular für einen Benutzer an einem
    /// Rechner gefaxt wird.
    /// </summary>
    public class cylatroFormularfaxeinstellung : cylatroObject
    {
        public cylatroFormularfaxeinstellung()
            : base("tFormularFaxeinstellung", "kFormular", "kBenutzer", "cRechnername")
        {
        }

        public int kFormular
        {
            get { return getInt("kFormular"); }
            set { set("kFormular", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cRechnername
        {
            get { return get("cRechnername", true); }
            set { set("cRechnername", value); }
        }

        /// <summary>Der Faxdrucker (<see cref="Models.Ausgabe.Drucken.Drucker.cValue"/>).</summary>
        public string cFaxname
        {
            get { return get("cFaxname", true); }
            set { set("cFaxname", value); }
        }

        /// <summary>Das Formular der Einstellung.</summary>
        public cylatroFormular Formular
        {
            get
            {
                var oFormular = new cylatroFormular();
                oFormular.fillFromDB(kFormular);
                return oFormular;
            }
        }
    }
}
