namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWmsByLight: ein Lagerplatz, dessen Licht (Pick-by-Light) für einen Benutzer leuchtet; nAktiv 1: hier
    /// wird gerade gepickt, 2: hier als nächstes, 0: auf der Liste.
    /// </summary>
    public class cylatroWmsbylight : cylatroObject
    {
        public cylatroWmsbylight()
            : base("tWmsByLight", "kWmsByLight")
        {
        }

        public int kWmsByLight
        {
            get { return getInt("kWmsByLight"); }
            set { set("kWmsByLight", value); }
        }
    }
}
