namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWaehrungIso: ein ISO-Code, den eine Währung tragen kann.
    /// </summary>
    public class cylatroWaehrungiso : cylatroObject
    {
        public cylatroWaehrungiso()
            : base("tWaehrungIso", "cISO")
        {
        }

        public string cISO
        {
            get { return get("cISO", true); }
            set { set("cISO", value); }
        }
    }
}
