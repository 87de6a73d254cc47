namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLabel: ein Label (Name und Farbe) für eine Art von Objekten (nTyp).
    /// </summary>
    public class cylatroLabel : cylatroObject
    {
        public cylatroLabel()
            : base("tLabel", "kLabel")
        {
        }

        public int kLabel
        {
            get { return getInt("kLabel"); }
            set { set("kLabel", value); }
        }

        /// <summary>Die Art der Objekte, für die das Label ist.</summary>
        public int nTyp
        {
            get { return getInt("nTyp"); }
            set { set("nTyp", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Die Farbe des Labels, wie HTML sie schreibt (#RRGGBB).</summary>
        public string cColor
        {
            get { return get("cColor", true); }
            set { set("cColor", value); }
        }

        /// <summary>Die Version der Zeile (rowversion), die die Abfragen der Labels mitlesen.</summary>
        public byte[] bRowversion
        {
            get
            {
                cylatroMember oMember = getMember("bRowversion");
                return oMember == null ? null : oMember.getDbWert() as byte[];
            }
        }

        /// <summary>Der Schlüssel, unter dem Listen und Objektbrowser das Label führen.</summary>
        public int BrowsePK => kLabel;

        /// <summary>Lädt das Label mit dem Schlüssel, den der Objektbrowser führt.</summary>
        public void fillByBrowsePK(int browsePK)
        {
            fillFromDB(browsePK);
        }

        /// <summary>Die Tabelle des Labels, die die Suchen des Objektbrowsers lesen.</summary>
        public string getTablename() => Tabelle;

        /// <summary>Der Text, mit dem das Label in Listen steht: sein Name.</summary>
        public string DisplayValue
        {
            get { return cName; }
        }
    }
}
