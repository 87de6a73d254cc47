namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikel.
    /// </summary>
    public partial class jallaZa : jallaZaBase
    {
        public jallaZa()
            : base("tArtikel", "kArtikel")
        {
        }


        /// <summary>Netto-Einkaufspreis.</summary>
        public double fEKNetto
        {
            get { return getDouble("fEKNetto"); }
            set { set("fEKNetto", value); }
        }

        /// <summary>Die Verkaufseinheit des Artikels (tEinheit).</summary>
        public int kVerkaufsEinheit
        {
            get { return getInt("kVerkaufsEinheit"); }
            set { set("kVerkaufsEinheit", value); }
        }

        /// <summary>Y, wenn der Artikel als neu gilt.</summary>
        public string cNeu
        {
            get { return get("cNeu", true); }
            set { set("cNeu", value); }
        }

        /// <summary>
        /// Berechnet Einkaufspreis (fEKNetto) und Gewichte (fGewicht, fArtGewicht) aller Stücklisten aus ihren
        /// Komponenten (tStueckliste.fAnzahl mal Wert der Komponente), jeweils nur, wenn die Automatik dafür in tOptions
        /// eingeschaltet ist (StuecklistenGLDAutomatik, StuecklistenGewichtsAutomatik).
        /// </summary>
        public static void StarteGewichtsUndGLDBerechnung()
        {
            DB.executeLongRunningCommandSQL(
                "DECLARE @nGLD INT = CASE WHEN EXISTS (SELECT 1 FROM tOptions WHERE cKey = @cGLD AND cValue IN ('1', 'Y')) THEN 1 ELSE 0 END; " +
                "DECLARE @nGewicht INT = CASE WHEN EXISTS (SELECT 1 FROM tOptions WHERE cKey = @cGewicht AND cValue IN ('1', 'Y')) THEN 1 ELSE 0 END; " +
                "UPDATE tArtikel SET " +
                "fEKNetto = CASE WHEN @nGLD = 1 THEN Summe.fEKNetto ELSE tArtikel.fEKNetto END, " +
                "fGewicht = CASE WHEN @nGewicht = 1 THEN Summe.fGewicht ELSE tArtikel.fGewicht END, " +
                "fArtGewicht = CASE WHEN @nGewicht = 1 THEN Summe.fArtGewicht ELSE tArtikel.fArtGewicht END " +
                "FROM tArtikel JOIN (SELECT tStueckliste.kStueckliste, " +
                "SUM(ISNULL(Komponente.fEKNetto, 0) * tStueckliste.fAnzahl) AS fEKNetto, " +
                "SUM(ISNULL(Komponente.fGewicht, 0) * tStueckliste.fAnzahl) AS fGewicht, " +
                "SUM(ISNULL(Komponente.fArtGewicht, 0) * tStueckliste.fAnzahl) AS fArtGewicht " +
                "FROM tStueckliste JOIN tArtikel AS Komponente ON Komponente.kArtikel = tStueckliste.kArtikel " +
                "GROUP BY tStueckliste.kStueckliste) AS Summe ON Summe.kStueckliste = tArtikel.kStueckliste " +
                "WHERE tArtikel.kStueckliste > 0 AND (@nGLD = 1 OR @nGewicht = 1)",
                new pelriTix("@cGLD", "StuecklistenGLDAutomatik"), new pelriTix("@cGewicht", "StuecklistenGewichtsAutomatik"));
        }

        /// <summary>"Y", wenn der Bestand unter null fallen darf.</summary>
        public string cLagerKleinerNull
        {
            get { return get("cLagerKleinerNull", true); }
            set { set("cLagerKleinerNull", value); }
        }

        /// <summary>Wahr, wenn der Bestand des Artikels geführt wird (cLagerAktiv = "Y").</summary>
        public bool Lagerartikel
        {
            get { return get("cLagerAktiv", true) == "Y"; }
        }

        /// <summary>Wahr, wenn der Bestand des Artikels unter null gehen darf (cLagerKleinerNull = "Y").</summary>
        public bool IstUeberverkaufMoeglich
        {
            get { return cLagerKleinerNull == "Y"; }
            set { set("cLagerKleinerNull", value ? "Y" : "N"); }
        }

        /// <summary>Die Variationskombination, die der Artikel als Kind darstellt (0 ohne).</summary>
        public int kEigenschaftKombi
        {
            get { return getInt("kEigenschaftKombi"); }
            set { set("kEigenschaftKombi", value); }
        }

        /// <summary>"Y" bei einem Artikel mit Seriennummern.</summary>
        public string cLagerArtikel
        {
            get { return get("cLagerArtikel", true); }
            set { set("cLagerArtikel", value); }
        }

        /// <summary>Wahr, wenn die Seriennummern des Artikels verfolgt werden (nSeriennummernVerfolgung = 1).</summary>
        public bool SeriennummernVerfolgung
        {
            get { return getInt("nSeriennummernVerfolgung") == 1; }
        }

        /// <summary>Wahr beim Vater einer Variationskombination (nIstVater = 1).</summary>
        public bool IstVariationsKombiVater
        {
            get { return getInt("nIstVater") == 1; }
        }


        /// <summary>
        /// Die Ereignisse an einem Artikel, die an die Empfänger (Workflows) gehen: 1 und 2 sendet der Abgleich für einen
        /// neuen und einen geänderten Artikel; die Nummer des gelöschten ist gewählt.
        /// </summary>
        public enum ArtikelEvents
        {
            OnAdd = 1,
            OnUpdate = 2,
            OnDelete = 3
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public jallaZa(long kArtikel)
            : this()
        {
            fillFromDB((int)kArtikel);
        }

        /// <summary>Lädt den Artikel des Amazon-Angebots mit der Seller-SKU (pf_amazon_angebot_ext.cSellerSKU).</summary>
        public jallaZa(string cSellerSKU)
            : this()
        {
            fillFromDB("SELECT TOP 1 tArtikel.* FROM tArtikel JOIN pf_amazon_angebot_ext ON pf_amazon_angebot_ext.kArtikel = tArtikel.kArtikel " +
                "WHERE pf_amazon_angebot_ext.cSellerSKU = @cSellerSKU", new pelriTix("@cSellerSKU", cSellerSKU));
        }

        /// <summary>Der Vaterartikel einer Variationskombination (0: keiner).</summary>
        public int kVaterArtikel
        {
            get { return getInt("kVaterArtikel"); }
            set { set("kVaterArtikel", value); }
        }

        /// <summary>Die Stückliste des Artikels (0: er ist keine).</summary>
        public int kStueckliste
        {
            get { return getInt("kStueckliste"); }
            set { set("kStueckliste", value); }
        }

        /// <summary>Der Vaterartikel (<see cref="kVaterArtikel"/>).</summary>
        public jallaZa VaterArtikel
        {
            get { return new jallaZa(kVaterArtikel); }
        }
    

        public string cBarcode
        {
            get { return get("cBarcode", true); }
            set { set("cBarcode", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cHAN
        {
            get { return get("cHAN", true); }
            set { set("cHAN", value); }
        }

        public string cASIN
        {
            get { return get("cASIN", true); }
            set { set("cASIN", value); }
        }

        /// <summary>Die ePID des Artikels aus der Zeit vor den ePIDs je eBay-Seite (tArtikelEpid).</summary>
        public string cEPID
        {
            get { return get("cEPID", true); }
            set { set("cEPID", value); }
        }

        public string cISBN
        {
            get { return get("cISBN", true); }
            set { set("cISBN", value); }
        }

        public string cUPC
        {
            get { return get("cUPC", true); }
            set { set("cUPC", value); }
        }

        public string cTeilbar
        {
            get { return get("cTeilbar", true); }
            set { set("cTeilbar", value); }
        }

        /// <summary>Wahr, wenn der Artikel in Teilmengen verkauft wird (cTeilbar = 'Y').</summary>
        public bool IstTeilbar
        {
            get { return cTeilbar == "Y"; }
            set { cTeilbar = value ? "Y" : "N"; }
        }

        /// <summary>1: die Seriennummern des Artikels werden verfolgt (siehe <see cref="SeriennummernVerfolgung"/>).</summary>
        public int nSeriennummernVerfolgung
        {
            get { return getInt("nSeriennummernVerfolgung"); }
            set { set("nSeriennummernVerfolgung", value); }
        }

        public int kWarengruppe
        {
            get { return getInt("kWarengruppe"); }
            set { set("kWarengruppe", value); }
        }

        public double fArtGewicht
        {
            get { return getDouble("fArtGewicht"); }
            set { set("fArtGewicht", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        public string cAktiv
        {
            get { return get("cAktiv", true); }
            set { set("cAktiv", value); }
        }

        public int nMHD
        {
            get { return getInt("nMHD"); }
            set { set("nMHD", value); }
        }

        public int nCharge
        {
            get { return getInt("nCharge"); }
            set { set("nCharge", value); }
        }

        public double fGewicht
        {
            get { return getDouble("fGewicht"); }
            set { set("fGewicht", value); }
        }
    

        public int kSteuerklasse
        {
            get { return getInt("kSteuerklasse"); }
            set { set("kSteuerklasse", value); }
        }

        public string cLagerAktiv
        {
            get { return get("cLagerAktiv", true); }
            set { set("cLagerAktiv", value); }
        }

        /// <summary>Lagerbestand des Artikels.</summary>
        public double nLagerbestand
        {
            get { return getDouble("nLagerbestand"); }
            set { set("nLagerbestand", value); }
        }

        /// <summary>Lädt die Lagerangaben des Artikels (seine Zeile aus tArtikel) für die Lagermigration neu.</summary>
        public void GetMigrationsArtikelLagerInfo(int kArtikel)
        {
            fillFromDB(kArtikel);
        }

        public string cLagerVariation
        {
            get { return get("cLagerVariation", true); }
            set { set("cLagerVariation", value); }
        }


        public int nIstVater
        {
            get { return getInt("nIstVater"); }
            set { set("nIstVater", value); }
        }

        /// <summary>Wahr beim Vater von Variationskombinationen (<see cref="nIstVater"/> = 1).</summary>
        public bool IstVaterartikel
        {
            get { return nIstVater == 1; }
            set { nIstVater = value ? 1 : 0; }
        }

        /// <summary>Lädt den Artikel mit der Artikelnummer; wahr, wenn es ihn gibt.</summary>
        public bool fillByArtNr(string cArtNr)
        {
            return fillFromDB("SELECT * FROM tArtikel WHERE cArtNr = @cArtNr", new pelriTix("@cArtNr", cArtNr ?? ""));
        }

        /// <summary>
        /// Lädt den Artikel (vWMSArtikel) zu einer gescannten Gebinde-EAN oder -UPC (tGebinde, dazu fAnzahl, die Stück je
        /// Gebinde): dann wahr; sonst zu einer seiner aktiven Nummern (tArtikelSpeicher): dann falsch.
        /// <paramref name="nFehler"/> ist 203000103, wenn es keinen Artikel dazu gibt, sonst 0.
        /// </summary>
        public bool FillWMSFromNumberOrGebinde(string cEingabe, out int nFehler)
        {
            nFehler = 0;
            var oEingabe = new pelriTix("@cEingabe", (cEingabe ?? "").Trim());
            if (fillFromDB("SELECT TOP 1 tArtikel.*, tGebinde.fAnzahl FROM tGebinde JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = tGebinde.kArtikel " +
                "WHERE tGebinde.cEAN = @cEingabe OR tGebinde.cUPC = @cEingabe", oEingabe))
                return true;
            if (!fillFromDB("SELECT TOP 1 tArtikel.* FROM vWMSArtikel tArtikel " +
                "JOIN tArtikelSpeicher ON tArtikelSpeicher.kArtikel = tArtikel.kArtikel AND tArtikelSpeicher.cNummer = @cEingabe AND tArtikelSpeicher.nAktiv = 1",
                new pelriTix("@cEingabe", (cEingabe ?? "").Trim())))
                nFehler = 203000103;
            return false;
        }

        /// <summary>Die Lieferantenartikel des Artikels (tLiefArtikel).</summary>
        public System.Collections.Generic.List<cylatroLiefartikel> Lieferantenartikel
        {
            get
            {
                var lLiefartikel = new cylatroObjectList<cylatroLiefartikel>();
                lLiefartikel.fillListFromDB("SELECT * FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
                return lLiefartikel.lObject;
            }
        }

        /// <summary>
        /// Die Beschreibung des Artikels für die Wawi (kPlattform = 1) in der Standardsprache (tSpracheUsed.nStandard = 1);
        /// leer, wenn es sie nicht gibt.
        /// </summary>
        public jallaZabeschreibung DefaultWawiDescription
        {
            get
            {
                var oBeschreibung = new jallaZabeschreibung();
                oBeschreibung.fillFromDB("SELECT tArtikelBeschreibung.* FROM tArtikelBeschreibung " +
                    "JOIN tSpracheUsed ON tSpracheUsed.kSprache = tArtikelBeschreibung.kSprache AND tSpracheUsed.nStandard = 1 " +
                    "WHERE tArtikelBeschreibung.kArtikel = @kArtikel AND tArtikelBeschreibung.kPlattform = 1",
                    new pelriTix("@kArtikel", kArtikel));
                return oBeschreibung;
            }
        }

        /// <summary>Der Standardlieferant des Artikels (sein Lieferantenartikel mit nStandard = 1); 0, wenn er keinen hat.</summary>
        public int StandardLieferant
        {
            get
            {
                foreach (cylatroLiefartikel oLiefartikel in Lieferantenartikel)
                    if (oLiefartikel.nStandard == 1)
                        return oLiefartikel.tLieferant_kLieferant;
                return 0;
            }
        }

        /// <summary>Wahr, wenn der Artikel aktiv ist (cAktiv = "Y").</summary>
        public bool IstAktiv
        {
            get { return cAktiv == "Y"; }
            set { cAktiv = value ? "Y" : "N"; }
        }

        /// <summary>
        /// Lädt den Artikel zur gescannten Nummer oder Gebinde-EAN und prüft ihn für den Pick: er muss der Artikel der
        /// Position sein (<paramref name="kArtikelExt"/>, wo größer 0) und die Pickliste muss ihn auf dem Platz noch offen haben
        /// (<paramref name="fPickmenge"/>: die offene Menge); mit <paramref name="bPruefeBestand"/> muss auf dem Platz mindestens
        /// <paramref name="fMenge"/> liegen. Gibt 0 zurück, sonst die Nummer des Fehlertextes: 203000103 kein solcher Artikel
        /// (oder ein anderer), 203000079 nichts offen, 203000082 zu wenig auf dem Platz.
        /// </summary>
        public int fuelleWarenlagerPlatzundPruefePickBestand(int kPickliste, string cEingabe, int kWarenLagerPlatz, bool bPruefeBestand, decimal fMenge,
            out decimal fPickmenge, int kArtikelExt = 0)
        {
            fPickmenge = 0;
            int nFehler;
            FillWMSFromNumberOrGebinde(cEingabe, out nFehler);
            if (nFehler > 0 || (kArtikelExt > 0 && kArtikel != kArtikelExt))
                return 203000103;
            decimal.TryParse(DB.getScalar("SELECT SUM(fAnzahl) FROM tPicklistePos WHERE kPickliste = @kPickliste AND kArtikel = @kArtikel " +
                "AND kWarenLagerPlatz = @kWarenLagerPlatz AND nStatus < 20", new pelriTix("@kPickliste", kPickliste), new pelriTix("@kArtikel", kArtikel),
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz)), out fPickmenge);
            if (fPickmenge <= 0)
                return 203000079;
            if (bPruefeBestand && cylatroWarenlagereingangList.istArtikelAufPlatz(kArtikel, kWarenLagerPlatz, "", "") < fMenge)
                return 203000082;
            return 0;
        }

        /// <summary>Der Zustand des Artikels (tZustand; ein Zustandsartikel gehört über tArtikelZustand zu seinem Hauptartikel).</summary>
        public int kZustand
        {
            get { return getInt("kZustand"); }
            set { set("kZustand", value); }
        }

        /// <summary>Die Gefahrnummer (Gefahrgut) des Artikels.</summary>
        public string cGefahrnr
        {
            get { return get("cGefahrnr", true); }
            set { set("cGefahrnr", value); }
        }

        /// <summary>Die UN-Nummer (Gefahrgut) des Artikels.</summary>
        public string cUNNummer
        {
            get { return get("cUNNummer", true); }
            set { set("cUNNummer", value); }
        }

        /// <summary>
        /// Lädt den Artikel (vWMSArtikel) mit den Angaben, die die Artikelinfo des WMS zeigt: seine Spalten, Warengruppe
        /// (cWarengruppe), Versandklasse (cVersandklasse), Standardlieferant (cStandardLieferant), Bestand und Reservierung
        /// im Lager (fMengeAktuell, fMengeReserviert) und sein erstes Bild (kArtikelBild: der Schlüssel in tBild); wahr, wenn
        /// es ihn gibt.
        /// </summary>
        public bool fillWithDetails(int kArtikel, int kWarenLager)
        {
            return fillFromDB(@"SELECT tArtikel.*, ISNULL(tWE.fMengeReserviert, 0) AS fMengeReserviert, ISNULL(tWE.fMengeAktuell, 0) AS fMengeAktuell,
                    tWarengruppe.cName AS cWarengruppe, Versandklasse.cName AS cVersandklasse, StandardLieferant.cFirma AS cStandardLieferant,
                    (SELECT TOP 1 tArtikelbildPlattform.kBild FROM tArtikelbildPlattform WHERE tArtikelbildPlattform.kArtikel = tArtikel.kArtikel
                        ORDER BY tArtikelbildPlattform.nNr, tArtikelbildPlattform.kArtikelbildPlattform) AS kArtikelBild
                FROM vWMSArtikel AS tArtikel
                    LEFT JOIN tWarengruppe ON tWarengruppe.kWarengruppe = tArtikel.kWarengruppe
                    LEFT JOIN (SELECT CONVERT(FLOAT, SUM(tWarenLagerEingang.fAnzahlAktuell)) AS fMengeAktuell, CONVERT(FLOAT, SUM(tWarenLagerEingang.fAnzahlReserviertPickpos)) AS fMengeReserviert, tWarenLagerEingang.kArtikel
                        FROM tWarenLagerEingang JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz
                        WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager AND tWarenLagerEingang.fAnzahlAktuell > 0
                        GROUP BY tWarenLagerEingang.kArtikel) AS tWE ON tWE.kArtikel = tArtikel.kArtikel
                    LEFT JOIN tVersandklasse AS Versandklasse ON Versandklasse.kVersandklasse = tArtikel.kVersandklasse
                    LEFT JOIN tliefartikel AS LieferantenArtikel ON LieferantenArtikel.tArtikel_kArtikel = tArtikel.kArtikel AND LieferantenArtikel.nStandard = 1
                    LEFT JOIN tLieferant AS StandardLieferant ON StandardLieferant.kLieferant = LieferantenArtikel.tLieferant_kLieferant
                WHERE tArtikel.kArtikel = @kArtikel",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Lädt den Artikel aus der Sicht des WMS (vWMSArtikel); wahr, wenn es ihn gibt.</summary>
        public bool fillbyWMSArtikel(int kArtikel)
        {
            return fillFromDB("SELECT TOP 1 * FROM vWMSArtikel WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel));
        }
    }
}
