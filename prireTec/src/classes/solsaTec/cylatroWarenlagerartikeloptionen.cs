namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenlagerArtikelOptionen: wo ein Artikel in einem Lager hingehört, ein Lagerplatz oder ein
    /// Lagerbereich.
    /// </summary>
    public class cylatroWarenlagerartikeloptionen : cylatroObject
    {
        public cylatroWarenlagerartikeloptionen()
            : base("tWarenlagerArtikelOptionen", "kArtikel", "kWarenlager")
        {
        }

        /// <summary>Lädt die Optionen des Artikels im Lager; ohne Datensatz bleibt kArtikel 0.</summary>
        public cylatroWarenlagerartikeloptionen(int kArtikel, int kWarenLager)
            : this()
        {
            fillByArtikel(kArtikel, kWarenLager);
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        public int kWMSLagerBereich
        {
            get { return getInt("kWMSLagerBereich"); }
            set { set("kWMSLagerBereich", value); }
        }

        public int kWarenLagerPlatz
        {
            get { return getInt("kWarenLagerPlatz"); }
            set { set("kWarenLagerPlatz", value); }
        }

        /// <summary>Der Lagerplatz, auf den der Artikel in diesem Lager gehört; null ohne einen.</summary>
        public cylatroWarenlagerplatz WarenLagerPlatz
        {
            get { return kWarenLagerPlatz > 0 ? new cylatroWarenlagerplatz(kWarenLagerPlatz) : null; }
        }

        /// <summary>Lädt die Optionen des Artikels im Lager; wahr, wenn es sie gibt.</summary>
        public bool fillByArtikel(int kArtikel, int kWarenLager)
        {
            return fillFromDB("SELECT * FROM tWarenlagerArtikelOptionen WHERE kArtikel = @kArtikel AND kWarenlager = @kWarenlager",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenlager", kWarenLager));
        }
    }
}
