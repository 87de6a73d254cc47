namespace prireTec.classes.solsaTec
{
    public partial class cylatroMandant
    {
        /// <summary>Der Mandant, mit dessen Datenbank das Programm verbunden ist (die Anmeldung setzt ihn).</summary>
        public static cylatroMandant AktuellerMandant { get; set; }

        public int kMandant
        {
            get { return getInt("kMandant"); }
            set { set("kMandant", value); }
        }
    }
}
