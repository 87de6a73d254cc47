namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Texte eines Artikels in einer Sprache auf einer Plattform und für einen Shop, wie der Connector-Abgleich sie schreibt.
    /// </summary>
    public partial class jallaZabeschreibung
    {
        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        public string cKurzBeschreibung
        {
            get { return get("cKurzBeschreibung", true); }
            set { set("cKurzBeschreibung", value); }
        }

        public string cMetaDescription
        {
            get { return get("cMetaDescription", true); }
            set { set("cMetaDescription", value); }
        }

        public string cMetaKeywords
        {
            get { return get("cMetaKeywords", true); }
            set { set("cMetaKeywords", value); }
        }

        public string cTitleTag
        {
            get { return get("cTitleTag", true); }
            set { set("cTitleTag", value); }
        }

        public string cUrlPfad
        {
            get { return get("cUrlPfad", true); }
            set { set("cUrlPfad", value); }
        }
    }
}
