namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Name und Drucktexte einer Zahlungsart in einer Sprache (tZahlungsartSprache).
    /// </summary>
    public class ixdaZasprache : cylatroObject
    {
        public ixdaZasprache()
            : base("tZahlungsartSprache", "kZahlungsart", "kSprache")
        {
        }

        /// <summary>Liest die Zeile der Sprache zur Zahlungsart; ohne Zeile bleiben alle Werte leer.</summary>
        public ixdaZasprache(int kSprache, int kZahlungsart)
            : this()
        {
            fillFromDB(kZahlungsart, kSprache);
        }

        public int kZahlungsart
        {
            get { return getInt("kZahlungsart"); }
            set { set("kZahlungsart", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        /// <summary>Die Zahlungsart, deren Name dies ist.</summary>
        public ixdaZa Zahlungsart
        {
            get
            {
                var oZahlungsart = new ixdaZa();
                oZahlungsart.fillFromDB(kZahlungsart);
                return oZahlungsart;
            }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Der Drucktext nach dem Rechnungstext.</summary>
        public string cPrtString
        {
            get { return get("cPrtString", true); }
            set { set("cPrtString", value); }
        }

        /// <summary>Der Drucktext vor dem Rechnungstext.</summary>
        public string cPrtStringVor
        {
            get { return get("cPrtStringVor", true); }
            set { set("cPrtStringVor", value); }
        }
    }
}
