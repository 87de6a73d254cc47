namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBestellungColor: eine Farbe, mit der Aufträge gekennzeichnet werden (tBestellung.kColor, wie die
    /// Statistik sie verknüpft).
    /// </summary>
    public class cylatroFarbe : cylatroObject
    {
        public cylatroFarbe()
            : base("tBestellungColor", "kColor")
        {
        }

        /// <summary>Der Schlüssel der Farbe (kColor).</summary>
        public int kFarbe
        {
            get { return getInt("kColor"); }
            set { set("kColor", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
