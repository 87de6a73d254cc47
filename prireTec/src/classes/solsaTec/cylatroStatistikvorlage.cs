namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tStatistikvorlage.
    /// </summary>
    public partial class cylatroStatistikvorlage : cylatroObject
    {
        public cylatroStatistikvorlage()
            : base("tStatistikvorlage", "kStatistikvorlage")
        {
        }

        public string BruttoFormel
        {
            get { return get("BruttoFormel", true); }
            set { set("BruttoFormel", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cSQL
        {
            get { return get("cSQL", true); }
            set { set("cSQL", value); }
        }

        public string cSpaltennameSeries
        {
            get { return get("cSpaltennameSeries", true); }
            set { set("cSpaltennameSeries", value); }
        }

        public string cSpaltennameX
        {
            get { return get("cSpaltennameX", true); }
            set { set("cSpaltennameX", value); }
        }

        public string cZeitraum
        {
            get { return get("cZeitraum", true); }
            set { set("cZeitraum", value); }
        }

        public int kStatistikAuswertungstyp
        {
            get { return getInt("kStatistikAuswertungstyp"); }
            set { set("kStatistikAuswertungstyp", value); }
        }

        public int kStatistikVorlage
        {
            get { return getInt("kStatistikVorlage"); }
            set { set("kStatistikVorlage", value); }
        }
    }
}
