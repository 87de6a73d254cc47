namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelbildPlattform: ein Bild (tBild) eines Artikels auf einer Plattform an seiner Stelle (nNr).
    /// </summary>
    public class jallaZabildplattform : cylatroObject
    {
        private jallaZa _oArtikel;

        public jallaZabildplattform()
            : base("tArtikelbildPlattform", "kArtikelbildPlattform")
        {
        }

        /// <summary>Lädt die Zuordnung mit dem Schlüssel; ohne Datensatz bleibt der Schlüssel 0.</summary>
        /// <summary>Eine neue Zuordnung eines Bildes zum Artikel auf der Plattform (mit dem eBay-Konto als kShop).</summary>
        public jallaZabildplattform(int kArtikel, cylatroPlattform.PlattformTyp ePlattform, int kShop)
            : this()
        {
            this.kArtikel = kArtikel;
            kPlattform = (int)ePlattform;
            this.kShop = kShop;
        }

        public jallaZabildplattform(int kArtikelbildPlattform)
            : this()
        {
            fillFromDB(kArtikelbildPlattform);
        }

        /// <summary>Der Schlüssel des Bildes in tBild (kBild).</summary>
        public int InterneBildNummer
        {
            get { return getInt("kBild"); }
        }

        public int kArtikelbildPlattform
        {
            get { return getInt("kArtikelbildPlattform"); }
            set { set("kArtikelbildPlattform", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set
            {
                _oArtikel = null;
                set("kArtikel", value);
            }
        }

        public int kBild
        {
            get { return getInt("kBild"); }
            set { set("kBild", value); }
        }

        /// <summary>Die Plattform (1: die Wawi, 2: ein Shop).</summary>
        public int kPlattform
        {
            get { return getInt("kPlattform"); }
            set { set("kPlattform", value); }
        }

        /// <summary>Der Shop (0: die Wawi; beim eBay-Angebot das eBay-Konto).</summary>
        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        /// <summary>Die Stelle des Bildes unter den Bildern des Artikels auf der Plattform (ab 1).</summary>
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
        public bool Sync
        {
            get { return nInet != 0; }
            set { nInet = value ? 1 : 0; }
        }

        /// <summary>Der Name, unter dem der Shop das Bild führt (cBildname; die Spalte nennt keine Datei: gewählt, README).</summary>
        public string cBildname
        {
            get { return get("cBildname", true); }
            set { set("cBildname", value); }
        }

        /// <summary>Der Artikel des Bildes.</summary>
        [System.ComponentModel.Browsable(false)]
        public jallaZa Artikel
        {
            get { return _oArtikel ?? (kArtikel > 0 ? _oArtikel = new jallaZa(kArtikel) : null); }
        }
    }
}
