namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPrintform: eine globale Druckeinstellung (Name und Wert), die jede Vorlage als Variable erhält.
    /// </summary>
    public class cylatroPrintform : cylatroObject
    {
        public cylatroPrintform()
            : base("tPrintform", "kPrintform")
        {
        }

        public int kPrintform
        {
            get { return getInt("kPrintform"); }
            set { set("kPrintform", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cWert
        {
            get { return get("cWert", true); }
            set { set("cWert", value); }
        }
    }
}
