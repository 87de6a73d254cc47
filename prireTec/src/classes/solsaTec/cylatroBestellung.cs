namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBestellung.
    /// </summary>
    public partial class cylatroBestellung : cylatroObject
    {
        public cylatroBestellung()
            : base("tBestellung", "kBestellung")
        {
        }

        public string cBestellNr
        {
            get { return get("cBestellNr", true); }
            set { set("cBestellNr", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        /// <summary>Der Schlüssel des Auftrags, wie Workflows ihn lesen (der Auftrag eines Lieferscheins).</summary>
        public int BrowsePK => kBestellung;

        /// <summary>Der Schlüssel des Auftrags in Verkauf.tAuftrag: derselbe wie der der Bestellung.</summary>
        public int kAuftrag => kBestellung;

        /// <summary>Die Farbe, mit der der Auftrag markiert ist (0: keine).</summary>
        public int kColor
        {
            get { return getInt("kColor"); }
            set { set("kColor", value); }
        }

        /// <summary>Die Lieferscheine des Auftrags, der älteste zuerst (bei jedem Lesen geladen).</summary>
        public cylatroLieferscheinList Lieferscheine => cylatroLieferscheinList.FindByBestellung(kBestellung);

        /// <summary>Der Grund, aus dem der Auftrag zurückgehalten wird (0: keiner).</summary>
        public int kRueckhalteGrund
        {
            get { return getInt("kRueckhalteGrund"); }
            set { set("kRueckhalteGrund", value); }
        }

        /// <summary>Die Versandart des Auftrags.</summary>
        public int tVersandArt_kVersandArt
        {
            get { return getInt("tVersandArt_kVersandArt"); }
            set { set("tVersandArt_kVersandArt", value); }
        }

        /// <summary>Die Kennung des Auftrags im Fulfillment-Netzwerk (leer: keiner).</summary>
        public string cJfoid
        {
            get { return get("cJfoid", true); }
            set { set("cJfoid", value); }
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroBestellung(long kBestellung)
            : this()
        {
            fillFromDB((int)kBestellung);
        }
    

        public int tRechnung_kRechnung
        {
            get { return getInt("tRechnung_kRechnung"); }
            set { set("tRechnung_kRechnung", value); }
        }

        public int kInetBestellung
        {
            get { return getInt("kInetBestellung"); }
            set { set("kInetBestellung", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public int tBenutzer_kBenutzer
        {
            get { return getInt("tBenutzer_kBenutzer"); }
            set { set("tBenutzer_kBenutzer", value); }
        }

        public int tKunde_kKunde
        {
            get { return getInt("tKunde_kKunde"); }
            set { set("tKunde_kKunde", value); }
        }

        public int nZahlungsziel
        {
            get { return getInt("nZahlungsziel"); }
            set { set("nZahlungsziel", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public string cModulID
        {
            get { return get("cModulID", true); }
            set { set("cModulID", value); }
        }

        public string cAnmerkung
        {
            get { return get("cAnmerkung", true); }
            set { set("cAnmerkung", value); }
        }

        public string cErloeskonto
        {
            get { return get("cErloeskonto", true); }
            set { set("cErloeskonto", value); }
        }

        /// <summary>
        /// Lädt den Auftrag, von dem der Auftrag abgesplittet wurde (kSplitBestellung), wenn Ware des Auftrags in der Box liegt;
        /// sonst bleibt kBestellung 0.
        /// </summary>
        public bool fillByBestellungInBoxGesplittetVon(int kBestellung, int kLHM)
        {
            return fillFromDB("SELECT Original.* FROM tBestellung JOIN tBestellung Original ON Original.kBestellung = tBestellung.kSplitBestellung " +
                "WHERE tBestellung.kBestellung = @kBestellung AND EXISTS (SELECT 1 FROM tPicklistePos Pos JOIN tWarenLagerEingang Eingang " +
                "ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang WHERE Pos.kBestellung = @kBestellung AND Eingang.kLHM = @kLHM)",
                new pelriTix("@kBestellung", kBestellung), new pelriTix("@kLHM", kLHM));
        }

        /// <summary>Wie weit der Auftrag ausgeliefert ist (nKomplettAusgeliefert).</summary>
        public enum KomplettAusgeliefertStatus
        {
            /// <summary>Noch nichts ausgeliefert (ein neuer Auftrag).</summary>
            Nichts = 0,

            /// <summary>Ausgeliefert und abgeschlossen (die Auslieferung einer Umlagerung).</summary>
            Abgeschlossen = 1
        }

        public KomplettAusgeliefertStatus nKomplettAusgeliefert
        {
            get { return (KomplettAusgeliefertStatus)getInt("nKomplettAusgeliefert"); }
            set { set("nKomplettAusgeliefert", (int)value); }
        }

        public int kLieferAdresse
        {
            get { return getInt("kLieferAdresse"); }
            set { set("kLieferAdresse", value); }
        }

        /// <summary>
        /// Der Auftrag wird vorkommissioniert (tBestellungWMSFreigabe.nVorkommissionieren, die aktive Freigabe; ohne eine wird sie
        /// angelegt): das WMS legt Ware für ihn schon beim Wareneingang in eine Versandbox.
        /// </summary>
        public void setBestellungToVorkommisioniern(int kBenutzer)
        {
            DB.executeCommandSQL("IF EXISTS (SELECT 1 FROM tBestellungWMSFreigabe WHERE kBestellung = @kBestellung AND nAktiv = 1) " +
                "UPDATE tBestellungWMSFreigabe SET nVorkommissionieren = 1 WHERE kBestellung = @kBestellung AND nAktiv = 1 " +
                "ELSE INSERT INTO tBestellungWMSFreigabe (kBestellung, nAktiv, nSperre, nTeillieferungErlaubt, nVorkommissionieren, kBenutzer) " +
                "VALUES (@kBestellung, 1, 0, 0, 1, @kBenutzer)", new pelriTix("@kBestellung", kBestellung), new pelriTix("@kBenutzer", kBenutzer));
            set("nVorkommissionieren", 1);
        }

        /// <summary>
        /// Lädt den Auftrag mit seinem ganzen Hinweis (cBestellHinweis): dem des Auftrags und denen seiner Positionen, je in einer
        /// Zeile; dazu seine Anmerkung (cAnmerkung).
        /// </summary>
        public void getFullBestellhinweis(int kBestellung)
        {
            fillFromDB("SELECT tBestellung.*, LTRIM(RTRIM(ISNULL(tBestellung.cHinweis, '') + ISNULL((SELECT CHAR(13) + CHAR(10) + Pos.cHinweis FROM tbestellpos Pos " +
                "WHERE Pos.tBestellung_kBestellung = tBestellung.kBestellung AND ISNULL(Pos.cHinweis, '') <> '' ORDER BY Pos.kBestellPos FOR XML PATH(''), TYPE).value('.', 'NVARCHAR(MAX)'), ''))) " +
                "AS cBestellHinweis FROM tBestellung WHERE tBestellung.kBestellung = @kBestellung", new pelriTix("@kBestellung", kBestellung));
        }

        /// <summary>Lädt den Auftrag, an den die Box (ihre Id) im Lager gebunden ist; wahr, wenn es ihn gibt.</summary>
        public bool getBestellungByLhmId(string cLhmId, int kWarenLager)
        {
            return fillFromDB("SELECT tBestellung.* FROM tLHM JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus " +
                "JOIN tBestellung ON tBestellung.kBestellung = tLHMStatus.kBestellung WHERE tLHM.cLHMId = @cLhmId AND tLHM.kWarenlager = @kWarenLager",
                new pelriTix("@cLhmId", cLhmId ?? ""), new pelriTix("@kWarenLager", kWarenLager));
        }
    }
}
