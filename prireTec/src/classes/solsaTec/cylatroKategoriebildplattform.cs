namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKategoriebildPlattform: ein Bild (tBild) einer Kategorie auf einer Plattform (kPlattform 1: die Wawi, 2: ein Shop) für einen
    /// Shop (kShop; 0: die Wawi).
    /// </summary>
    public class cylatroKategoriebildplattform : cylatroObject
    {
        public cylatroKategoriebildplattform()
            : base("tKategoriebildPlattform", "kKategoriebildPlattform")
        {
        }

        /// <summary>Lädt die Zuordnung mit dem Schlüssel; ohne Datensatz bleibt der Schlüssel 0.</summary>
        public cylatroKategoriebildplattform(int kKategoriebildPlattform)
            : this()
        {
            fillFromDB(kKategoriebildPlattform);
        }

        public int kKategoriebildPlattform
        {
            get { return getInt("kKategoriebildPlattform"); }
            set { set("kKategoriebildPlattform", value); }
        }

        public int kKategorie
        {
            get { return getInt("kKategorie"); }
            set { set("kKategorie", value); }
        }

        public int kBild
        {
            get { return getInt("kBild"); }
            set { set("kBild", value); }
        }

        public int kPlattform
        {
            get { return getInt("kPlattform"); }
            set { set("kPlattform", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        /// <summary>Die Stelle des Bildes unter den Bildern einer Kategorie auf der Plattform.</summary>
        public int nNr
        {
            get { return getInt("nNr"); }
            set { set("nNr", value); }
        }

        /// <summary>Ob das Bild in den Shop übertragen wird (nInet).</summary>
        public int nInet
        {
            get { return getInt("nInet"); }
            set { set("nInet", value); }
        }

        /// <summary>Ob das Bild in den Shop übertragen wird: nInet als Wahrheitswert (keine Datei nennt eine eigene Spalte).</summary>
        public bool nSync
        {
            get { return nInet != 0; }
            set { nInet = value ? 1 : 0; }
        }
    }
}
