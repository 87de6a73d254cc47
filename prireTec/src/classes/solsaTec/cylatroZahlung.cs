namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZahlung: eine Zahlung auf einen Auftrag oder eine Rechnung.
    /// </summary>
    public class cylatroZahlung : cylatroObject
    {
        public cylatroZahlung()
            : base("tZahlung", "kZahlung")
        {
        }

        public int kZahlung
        {
            get { return getInt("kZahlung"); }
            set { set("kZahlung", value); }
        }
    }
}
