namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellungLA: die Lieferadresse einer Lieferantenbestellung.
    /// </summary>
    public class cylatroLieferantenbestellungla : cylatroObject
    {
        public cylatroLieferantenbestellungla()
            : base("tLieferantenBestellungLA", "kLieferantenBestellungLA")
        {
        }

        public int kLieferantenBestellungLA
        {
            get { return getInt("kLieferantenBestellungLA"); }
            set { set("kLieferantenBestellungLA", value); }
        }

        public string cFirma
        {
            get { return get("cFirma", true); }
            set { set("cFirma", value); }
        }

        public string cStrasse
        {
            get { return get("cStrasse", true); }
            set { set("cStrasse", value); }
        }

        public string cPLZ
        {
            get { return get("cPLZ", true); }
            set { set("cPLZ", value); }
        }

        public string cOrt
        {
            get { return get("cOrt", true); }
            set { set("cOrt", value); }
        }

        public string cLandISO
        {
            get { return get("cLandISO", true); }
            set { set("cLandISO", value); }
        }
    }
}
