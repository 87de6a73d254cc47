namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLagerPlatzArtikel: ein Artikel auf einem Lagerplatz, mit den Lagerkommentaren.
    /// </summary>
    public partial class cylatroWarenlagerplatzartikel : cylatroObject
    {
        public cylatroWarenlagerplatzartikel()
            : base("tWarenLagerPlatzArtikel", "kWarenLagerPlatz", "kArtikel")
        {
        }

        /// <summary>Lädt den Artikel auf dem Lagerplatz (siehe <see cref="fillFromDB(int, int)"/>).</summary>
        public cylatroWarenlagerplatzartikel(int kArtikel, int kWarenLagerPlatz)
            : this()
        {
            fillFromDB(kWarenLagerPlatz, kArtikel);
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>
        /// Lädt den Artikel auf dem Lagerplatz mit seinen Kommentaren und dem Warenlager des Platzes; wahr, wenn es ihn dort gibt.
        /// </summary>
        public bool fillFromDB(int kWarenLagerPlatz, int kArtikel)
        {
            if (!fillFromDB(@"SELECT tWarenLagerPlatzArtikel.kWarenLagerPlatz, tWarenLagerPlatzArtikel.kArtikel, tWarenLagerPlatzArtikel.cKommentar_1,
                                     tWarenLagerPlatzArtikel.cKommentar_2, tWarenLagerPlatz.kWarenLager
                              FROM tWarenLagerPlatzArtikel
                              JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerPlatzArtikel.kWarenLagerPlatz
                              WHERE tWarenLagerPlatzArtikel.kWarenLagerPlatz = @kWarenLagerPlatz AND tWarenLagerPlatzArtikel.kArtikel = @kArtikel",
                    new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@kArtikel", kArtikel)))
                return false;
            // Das Warenlager gehört zum Platz, nicht in diese Tabelle.
            getMember("kWarenLager").IstVirtuell = true;
            return true;
        }

        /// <summary>Das Warenlager des Lagerplatzes (0, wenn der Artikel nicht auf dem Platz liegt).</summary>
        public int kWarenLager
        {
            get { return getInt("kWarenLager"); }
        }

        public string cKommentar_1
        {
            get { return get("cKommentar_1", true); }
            set { set("cKommentar_1", value); }
        }

        public string cKommentar_2
        {
            get { return get("cKommentar_2", true); }
            set { set("cKommentar_2", value); }
        }

        public int kWarenLagerPlatz
        {
            get { return getInt("kWarenLagerPlatz"); }
            set { set("kWarenLagerPlatz", value); }
        }

        /// <summary>Der Bestand des Artikels auf dem Platz, wie ihn die Listen des Lagers mitlesen.</summary>
        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
        }

        /// <summary>Der freie Bestand des Artikels auf dem Platz, wie die Lagerplätze einer Lieferscheinposition ihn mitlesen.</summary>
        public double fAnzahlVerfuegbar
        {
            get { return getDouble("fAnzahlVerfuegbar"); }
        }

        private jallaZa oArtikel;

        /// <summary>Der Artikel, beim ersten Lesen geladen.</summary>
        public jallaZa Artikel
        {
            get
            {
                if (oArtikel == null)
                {
                    oArtikel = new jallaZa();
                    oArtikel.fillFromDB(kArtikel);
                }
                return oArtikel;
            }
        }
    }
}
