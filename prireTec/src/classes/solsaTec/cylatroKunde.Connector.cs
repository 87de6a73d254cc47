namespace prireTec.classes.solsaTec
{
    public partial class cylatroKunde
    {
        /// <summary>Der Shopkunde, aus dem der Kunde angelegt wurde (tKunde.kInetKunde).</summary>
        public int kInetKunde
        {
            get { return getInt("kInetKunde"); }
            set { set("kInetKunde", value); }
        }
    }
}
