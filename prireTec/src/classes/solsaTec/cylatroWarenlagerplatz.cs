namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLagerPlatz.
    /// </summary>
    public partial class cylatroWarenlagerplatz : cylatroWarenlagerplatzBase
    {
        public cylatroWarenlagerplatz()
            : base("tWarenLagerPlatz", "kWarenLagerPlatz")
        {
        }

        /// <summary>Lädt den Lagerplatz mit dem Schlüssel.</summary>
        public cylatroWarenlagerplatz(int kWarenLagerPlatz)
            : this()
        {
            fillFromDB(kWarenLagerPlatz);
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kWarenLagerPlatz
        {
            get { return getInt("kWarenLagerPlatz"); }
            set { set("kWarenLagerPlatz", value); }
        }
    

        public Status nStatus
        {
            get { return (Status)getInt("nStatus"); }
            set { set("nStatus", (int)value); }
        }

        public int nInvGezaehlt
        {
            get { return getInt("nInvGezaehlt"); }
            set { set("nInvGezaehlt", value); }
        }

        public Platztyp kWarenLagerPlatzTyp
        {
            get { return (Platztyp)getInt("kWarenLagerPlatzTyp"); }
            set { set("kWarenLagerPlatzTyp", (int)value); }
        }

        public string cStatus
        {
            get { return get("cStatus", true); }
            set { set("cStatus", value); }
        }

        public string cKommentar
        {
            get { return get("cKommentar", true); }
            set { set("cKommentar", value); }
        }

        public System.DateTime dWmsInventurDatum
        {
            get { return getDate("dWmsInventurDatum"); }
            set { set("dWmsInventurDatum", value); }
        }

        public double fGewichtMax
        {
            get { return getDouble("fGewichtMax"); }
            set { set("fGewichtMax", value); }
        }

        public double fLaenge
        {
            get { return getDouble("fLaenge"); }
            set { set("fLaenge", value); }
        }

        public double fBreite
        {
            get { return getDouble("fBreite"); }
            set { set("fBreite", value); }
        }

        public double fHoehe
        {
            get { return getDouble("fHoehe"); }
            set { set("fHoehe", value); }
        }

        /// <summary>Die Inventur, in der der Platz gerade gezählt wird (0: keine).</summary>
        public int kWmsInventur
        {
            get { return getInt("kWmsInventur"); }
            set { set("kWmsInventur", value); }
        }

        public int nPreInvStatus
        {
            get { return getInt("nPreInvStatus"); }
            set { set("nPreInvStatus", value); }
        }
    

        public int kWarenLager
        {
            get { return getInt("kWarenLager"); }
            set { set("kWarenLager", value); }
        }

        /// <summary>Füllt den Lagerplatz mit dem Namen, wenn er zur Inventur gehört.</summary>
        public bool fillInvPlatzMde(int kWmsInventur, string cName)
        {
            return fillFromDB("SELECT * FROM tWarenLagerPlatz WHERE kWmsInventur = @kWmsInventur AND cName = @cName", true,
                new pelriTix("@kWmsInventur", kWmsInventur), new pelriTix("@cName", cName ?? ""));
        }

        /// <summary>Füllt den aktiven Lagerplatz mit dem Namen im Lager.</summary>
        public bool fillByWarenAktivLagerPlatz(string cName, int kWarenLager)
        {
            return fillFromDB("SELECT * FROM tWarenLagerPlatz WHERE cName = @cName AND kWarenLager = @kWarenLager AND nStatus = @nAktiv", true,
                new pelriTix("@cName", cName ?? ""), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nAktiv", (int)Status.Aktiv));
        }

        /// <summary>Füllt den Lagerplatz mit dem Namen im Lager für die Anzeige, dazu den Namen seiner Art (cTyp).</summary>
        public bool fuelleWarenlagerplatzFuerInfo(int kWarenLager, string cName)
        {
            return fillFromDB("SELECT tWarenLagerPlatz.*, tWarenLagerPlatzTyp.cName AS cTyp FROM tWarenLagerPlatz " +
                "LEFT JOIN tWarenLagerPlatzTyp ON tWarenLagerPlatzTyp.kWarenLagerPlatzTyp = tWarenLagerPlatz.kWarenLagerPlatzTyp " +
                "WHERE tWarenLagerPlatz.cName = @cName AND tWarenLagerPlatz.kWarenLager = @kWarenLager", true,
                new pelriTix("@cName", cName ?? ""), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Füllt den Lagerplatz mit dem Namen im Lager, ohne seinen Bestand zu prüfen.</summary>
        public bool fillByWarenLagerPlatzNurLagerplatz(string cName, int kWarenLager)
        {
            return fillFromDB("SELECT * FROM tWarenLagerPlatz WHERE cName = @cName AND kWarenLager = @kWarenLager", true,
                new pelriTix("@cName", cName ?? ""), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Füllt den Lagerplatz mit dem Namen im Lager und prüft, ob Ware darauf liegt (mit
        /// <paramref name="bNurFreienBestand"/> nur, was nicht für Picklisten reserviert ist). Gibt die Nummer des
        /// Meldungstexts zurück: 203000101 Lagerplatz unbekannt, 202000012 kein Bestand; 0, wenn alles passt.
        /// </summary>
        public int fuelleWarenlagerPlatzundPruefeBestand(string cName, int kWarenLager, bool bPruefeBestand = true, bool bNurFreienBestand = false)
        {
            if (!fillByWarenLagerPlatzNurLagerplatz(cName, kWarenLager) || kWarenLagerPlatz == 0)
                return 203000101;
            if (!bPruefeBestand)
                return 0;
            string cBestand = DB.getScalar(
                "SELECT SUM(fAnzahlAktuell" + (bNurFreienBestand ? " - fAnzahlReserviertPickpos" : "") + ") FROM tWarenLagerEingang " +
                "WHERE kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlAktuell > 0",
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
            decimal fBestand;
            return decimal.TryParse(cBestand, out fBestand) && fBestand > 0 ? 0 : 202000012;
        }

        /// <summary>
        /// Lädt den Pickwagen (einen Platz vom Typ Kommissionierwagen) mit dem Namen im Lager, mit der Zahl seiner freien Boxen
        /// (leer, an keinen Auftrag gebunden: nFreieBoxen) und der übrigen (nBelegteBoxen).
        /// </summary>
        public bool getPickwagen(string cName, int kWarenLager)
        {
            return fillFromDB("SELECT tWarenLagerPlatz.*, Boxen.nFreieBoxen, Boxen.nAlle - Boxen.nFreieBoxen AS nBelegteBoxen FROM tWarenLagerPlatz " +
                "CROSS APPLY (SELECT COUNT(*) AS nAlle, ISNULL(SUM(Box.nFrei), 0) AS nFreieBoxen FROM (SELECT CASE WHEN ISNULL(tLHMStatus.kBestellung, 0) = 0 " +
                "AND NOT EXISTS (SELECT 1 FROM tWarenLagerEingang WHERE tWarenLagerEingang.kLHM = tLHM.kLHM AND tWarenLagerEingang.fAnzahlAktuell > 0) THEN 1 ELSE 0 END AS nFrei " +
                "FROM tLHM LEFT JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus WHERE tLHM.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz) Box) Boxen " +
                "WHERE tWarenLagerPlatz.cName = @cName AND tWarenLagerPlatz.kWarenLager = @kWarenLager AND tWarenLagerPlatz.kWarenLagerPlatzTyp = @nPickwagen",
                new pelriTix("@cName", cName ?? ""), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nPickwagen", (int)Platztyp.Kommissionierwagen));
        }

        /// <summary>Lädt den Standardplatz (vom Typ Standard) des Lagers, über den die Wawi ohne Lagerplatzverwaltung bucht.</summary>
        public bool fillByWawiStandardWarenLagerPlatz(int kWarenLager)
        {
            return fillFromDB("SELECT TOP 1 * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager AND kWarenLagerPlatzTyp = @nStandard ORDER BY kWarenLagerPlatz",
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nStandard", (int)Platztyp.Standard));
        }

        /// <summary>Die Reihenfolge des Platzes beim Picken (kleinere zuerst).</summary>
        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        /// <summary>Der Vorrang des Platzes beim Einlagern.</summary>
        public int nPrio
        {
            get { return getInt("nPrio"); }
            set { set("nPrio", value); }
        }

        /// <summary>1: der Platz ist gesperrt.</summary>
        public int nGesperrt
        {
            get { return getInt("nGesperrt"); }
            set { set("nGesperrt", value); }
        }

        /// <summary>Wahr, wenn der Platz gesperrt ist (nGesperrt = 1).</summary>
        public bool Gesperrt
        {
            get { return nGesperrt == 1; }
            set { nGesperrt = value ? 1 : 0; }
        }

        /// <summary>Wahr, wenn auf dem Lagerplatz kein Bestand mehr liegt (weder lose noch in einer Box).</summary>
        public static bool IsDeleteAble(int kWarenLagerPlatz)
        {
            return DB.getScalar("SELECT COUNT(*) FROM tWarenLagerEingang WHERE kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlAktuell > 0",
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz)) == "0";
        }

        /// <summary>Lädt den (ersten) aktiven Wareneingangsplatz des Lagers; falsch, wenn es keinen gibt.</summary>
        public bool fillWithWePlatz(int kWarenLager)
        {
            return fillFromDB("SELECT TOP 1 * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager AND kWarenLagerPlatzTyp = @nWareneingang " +
                "AND nStatus = @nAktiv ORDER BY kWarenLagerPlatz", new pelriTix("@kWarenLager", kWarenLager),
                new pelriTix("@nWareneingang", (int)Platztyp.Wareneingang), new pelriTix("@nAktiv", (int)Status.Aktiv));
        }
    }
}
