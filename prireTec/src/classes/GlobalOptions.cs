namespace prireTec.classes
{
    /// <summary>
    /// Die globalen Einstellungen der Wawi aus tOptions (cKey, cValue), bei jedem Lesen aus der Datenbank.
    /// </summary>
    public static class GlobalOptions
    {
        /// <summary>Wahr, wenn Pick-by-Light eingeschaltet ist (wie <see cref="solsaTec.cylatroOptions.PickByLight"/>); dann gibt es auch Regeln für die Waage.</summary>
        public static bool PickByLight => solsaTec.cylatroOptions.PickByLight;

        /// <summary>Wahr, wenn Listen abwechselnd weiß und grau hinterlegt werden (wie <see cref="solsaTec.cylatroOptions.AlternierendeFarbenListviews"/>).</summary>
        public static bool AlternierendeFarbenListviews => solsaTec.cylatroOptions.AlternierendeFarbenListviews;

        /// <summary>Welche Artikelbeschreibung neue Auftragspositionen übernehmen (cKey = 'AuftragPositionBeschreibung': 0 keine, 1 kurz, 2 lang).</summary>
        public static CYLATRO.Data.Contracts.TransferObjects.Verkauf.Artikelbeschreibungstyp AuftragPositionBeschreibung
        {
            get
            {
                int nTyp;
                return int.TryParse(Wert("AuftragPositionBeschreibung"), out nTyp) ? (CYLATRO.Data.Contracts.TransferObjects.Verkauf.Artikelbeschreibungstyp)nTyp : CYLATRO.Data.Contracts.TransferObjects.Verkauf.Artikelbeschreibungstyp.Kein;
            }
        }

        /// <summary>Wahr, wenn Eingangsrechnungen genutzt werden (cKey = 'EingangsrechnungNutzen').</summary>
        public static bool EingangsrechnungNutzen => IstAn("EingangsrechnungNutzen");

        /// <summary>Wahr, wenn Lieferantenbestellungen freigegeben werden müssen, bevor sie ausgegeben werden (cKey = 'LieferantenbestellungFreigeben').</summary>
        public static bool LieferantenbestellungFreigeben => IstAn("LieferantenbestellungFreigeben");

        /// <summary>Wahr, wenn der Wareneingang die Lieferzeiten der Lieferantenartikel pflegt (cKey = 'LieferzeitenAutoPflegen').</summary>
        public static bool LieferzeitenAutoPflegen => IstAn("LieferzeitenAutoPflegen");

        /// <summary>Über wie viele Tage zurück die Lieferzeiten gemittelt werden (cKey = 'LieferzeitenTage').</summary>
        public static int LiefAutoTage
        {
            get
            {
                int nTage;
                return int.TryParse(Wert("LieferzeitenTage"), out nTage) ? nTage : 0;
            }
        }

        /// <summary>Wahr, solange die FBA-Rechnungskorrektur läuft (cKey = 'FbaRechnungskorrektur').</summary>
        public static bool FbaRechnungskorrektur
        {
            get => IstAn("FbaRechnungskorrektur");
            set => DB.executeCommandSQL("UPDATE tOptions SET cValue = @cValue WHERE cKey = @cKey; IF @@ROWCOUNT = 0 INSERT INTO tOptions (cKey, cValue) VALUES (@cKey, @cValue)",
                new pelriTix("@cKey", "FbaRechnungskorrektur"), new pelriTix("@cValue", value ? "1" : "0"));
        }

        /// <summary>Wahr, wenn nach dem SCX-Abgleich die PDFs der Exportaufträge erstellt werden (cKey = 'ScxStartPdfCreation', gewählt: keine Datei nennt ihn; der SCX-Abgleich merkt sich die Wahl seines Dialogs).</summary>
        public static bool ScxStartPdfCreation
        {
            get => IstAn("ScxStartPdfCreation");
            set => Setzen("ScxStartPdfCreation", value ? "1" : "0");
        }

        /// <summary>Welchen Artikelnamen die Positionen eines SCX-Auftrags bekommen (cKey = 'ScxProductnameOptionsType', gewählt: keine Datei nennt ihn; ohne Wert der Name in der Auftragssprache).</summary>
        public static CYLATRO.Data.Contracts.TransferObjects.SCX.ScxProductnameOptionsType ScxProductnameOptionsType
        {
            get
            {
                int nTyp;
                return int.TryParse(Wert("ScxProductnameOptionsType"), out nTyp) ? (CYLATRO.Data.Contracts.TransferObjects.SCX.ScxProductnameOptionsType)nTyp : CYLATRO.Data.Contracts.TransferObjects.SCX.ScxProductnameOptionsType.AUFTRAG_SPRACHE;
            }
        }

        /// <summary>Wahr, wenn Listen jeden Filterzeitraum so speichern, wie er gewählt ist (cKey = 'StoreAnyFilterPeriod', wie die globalen Darstellungseinstellungen ihn schreiben).</summary>
        public static bool StoreAnyFilterPeriod => IstAn("StoreAnyFilterPeriod");

        /// <summary>Wahr, wenn eBay-Auftragspositionen eines Angebots in Posten die Menge mit der Postengröße malnehmen (cKey = 'EbayArtikelMitMengeAuftragMultiplizieren', wie die globalen Einstellungen sie schreiben).</summary>
        public static bool EbayArtikelMitMengeAuftragMultiplizieren => IstAn("EbayArtikelMitMengeAuftragMultiplizieren");

        /// <summary>Wahr, wenn die Bezeichnung einer eBay-Auftragsposition die Angebotsnummer trägt (cKey = 'EbayAngebotsNrInPositionsbezeichnung').</summary>
        public static bool EbayAngebotsNrInPositionsbezeichnung => IstAn("EbayAngebotsNrInPositionsbezeichnung");

        /// <summary>Die Adresse des Dienstes, über den der Amazon-Abgleich läuft (cKey = 'RenvenixDomainAmazon'); leer, wenn keine eingestellt ist.</summary>
        public static string RenvenixDomainAmazon => Wert("RenvenixDomainAmazon");

        /// <summary>Wie viele Tage alte offene Posten der Zahlungsabgleich höchstens automatisch zuweist (cKey = 'AutomatischeZuweisungMaximalesAlter').</summary>
        public static int AutomatischeZuweisungMaximalesAlter
        {
            get
            {
                int nTage;
                return int.TryParse(Wert("AutomatischeZuweisungMaximalesAlter"), out nTage) ? nTage : 0;
            }
        }

        /// <summary>Wahr, wenn der Zahlungsabruf die abgerufenen Umsätze automatisch zuordnet (cKey = 'ZahlungenAutomatischZuordnen', wie die globalen Einstellungen ihn speichern).</summary>
        public static bool ZahlungenAutomatischZuordnen => IstAn("ZahlungenAutomatischZuordnen");

        /// <summary>Wahr, wenn der Zahlungsabgleich Rechnungsnummern auch in ESR-Referenzen sucht (cKey = 'EsrNummernRegelVerwenden').</summary>
        public static bool EsrNummernRegelVerwenden => IstAn("EsrNummernRegelVerwenden");

        /// <summary>Wahr, wenn der Zahlungsabgleich vorgemerkte und gebuchte Umsätze auch am Verwendungszweck zusammenführt (cKey = 'VerwendungszweckBeiVorgemerktenUmsaetzenVergleichen').</summary>
        public static bool VerwendungszweckBeiVorgemerktenUmsaetzenVergleichen => IstAn("VerwendungszweckBeiVorgemerktenUmsaetzenVergleichen");

        /// <summary>Wahr, wenn die Meldungen nach einem Update im Debug-Modus gezeigt werden (cKey = 'SkipMeldungsframework').</summary>
        public static bool SkipMeldungsframework => IstAn("SkipMeldungsframework");

        /// <summary>Wahr, wenn die Prüfung der Steuereinstellungen beim Start ausgeschaltet ist (cKey = 'SteuervalidierungDeaktiviert').</summary>
        public static bool SteuervalidierungDeaktiviert
        {
            get => IstAn("SteuervalidierungDeaktiviert");
            set => Setzen("SteuervalidierungDeaktiviert", value ? "1" : "0");
        }

        /// <summary>
        /// Die Auflösung, mit der Versandetiketten gedruckt werden (cKey = 'ShippingDpi'); ohne Wert 300 dpi, keine Datei nennt
        /// einen anderen.
        /// </summary>
        public static double ShippingDpi
        {
            get
            {
                double fDpi;
                return double.TryParse(Wert("ShippingDpi"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fDpi) && fDpi > 0 ? fDpi : 300;
            }
        }

        /// <summary>Die Version der Datenbank vor dem laufenden Update (cKey = 'PreUpdateVersion').</summary>
        public static string PreUpdateVersion
        {
            get => Wert("PreUpdateVersion");
            set => Setzen("PreUpdateVersion", value);
        }

        /// <summary>Die Sicherungsdatei, die vor dem letzten Update angelegt wurde (cKey = 'LetztesBackupVorDemUpdate').</summary>
        public static string LetztesBackupVorDemUpdate
        {
            get => Wert("LetztesBackupVorDemUpdate");
            set => Setzen("LetztesBackupVorDemUpdate", value);
        }

        /// <summary>
        /// Hält fest, wer das Update abgeschlossen hat: der angemeldete Benutzer, der Rechner und der Zeitpunkt
        /// (cKey = 'UpdateAbgeschlossenVon').
        /// </summary>
        public static void RecordUpdateCompletedBy()
        {
            Setzen("UpdateAbgeschlossenVon", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0};{1};{2:yyyy-MM-dd HH:mm:ss}",
                DB.kAngemeldeterBenutzer, System.Environment.MachineName, System.DateTime.Now));
        }

        /// <summary>
        /// Die Adresse des eBay-Dienstes, an den die eBay-Calls gehen (cKey = 'EazyauctionApiEbayBasepath').
        /// </summary>
        public static string EazyauctionApiEbayBasepath => Wert("EazyauctionApiEbayBasepath");

        /// <summary>
        /// Wahr, wenn die eBay-Calls bei <see cref="EazyauctionApiEbayBasepath"/> bleiben, statt an den Server zu gehen,
        /// den der Dienst beim Abgleich nennt (cKey = 'UseEazyauctionDomainEbay').
        /// </summary>
        public static bool UseEazyauctionDomainEbay => IstAn("UseEazyauctionDomainEbay");

        /// <summary>Wahr, wenn der eBay-Angebotsimport ein Bild nur einmal zu laden versucht (cKey = 'EbayLeecherBilderLadenNur1Versuch').</summary>
        public static bool EbayLeecherBilderLadenNur1Versuch => IstAn("EbayLeecherBilderLadenNur1Versuch");

        /// <summary>Wahr, wenn der eBay-Angebotsimport abgelaufene Angebote beim Speichern nicht verwirft (cKey = 'EbayLeecherVergangeneAngeboteLoeschenUnterbinden').</summary>
        public static bool EbayLeecherVergangeneAngeboteLoeschenUnterbinden => IstAn("EbayLeecherVergangeneAngeboteLoeschenUnterbinden");

        /// <summary>
        /// Wahr, wenn der eBay-Abgleich die Preisvorschläge an interessierte Käufer (Negotiation) abgleicht
        /// (cKey = 'EazyauctionEbayNegotiationFeatureEnabled').
        /// </summary>
        public static bool EazyauctionEbayNegotiationFeatureEnabled => IstAn("EazyauctionEbayNegotiationFeatureEnabled");

        /// <summary>
        /// Die eBay-Angebotsnummern (durch Komma getrennt), für die der Abgleich die Negotiation immer anfragt, zur
        /// Fehlersuche (cKey = 'EazyauctionEbayNegotiationFeatureDebuggingItemIds').
        /// </summary>
        public static string EazyauctionEbayNegotiationFeatureDebuggingItemIds => Wert("EazyauctionEbayNegotiationFeatureDebuggingItemIds");

        /// <summary>Wahr, wenn die eBay-Shopkategorien nach Namen statt nach ihrer Reihenfolge sortiert werden (cKey = 'EbaySortShopCategoriesAlphabetically').</summary>
        public static bool EbaySortShopCategoriesAlphabetically
        {
            get => IstAn("EbaySortShopCategoriesAlphabetically");
            set => Setzen("EbaySortShopCategoriesAlphabetically", value ? "Y" : "N");
        }

        /// <summary>
        /// Wahr, wenn die Beträge der Verkaufslisten auf 0,05 gerundet werden: die Einstellung, die die globalen
        /// Einstellungen als RappenrundungAktivieren speichern (<see cref="Models.GlobaleEinstellungen.WawiOptions"/>).
        /// </summary>
        public static bool Rappenrundung => IstAn("RappenrundungAktivieren");

        /// <summary>Wie viele Sekunden ein Marktplatz-Call auf die Antwort wartet (cKey = 'AmazonAbgleichTimeoutClient', sonst 100).</summary>
        public static int AmazonAbgleichTimeoutClient => Sekunden("AmazonAbgleichTimeoutClient", 100);

        /// <summary>Wie viele Sekunden ein Marktplatz-Call höchstens blockiert (cKey = 'AmazonAbgleichTimeoutTask', sonst 120).</summary>
        public static int AmazonAbgleichTimeoutTask => Sekunden("AmazonAbgleichTimeoutTask", 120);

        /// <summary>Wie oft die Amazon-Belegupload-Listen das Drucken eines Belegs versuchen (cKey = 'AmazonBuchungsdatenPdfMaxAusgabeVersuche', sonst 3).</summary>
        public static int AmazonBuchungsdatenPdfMaxAusgabeVersuche => Sekunden("AmazonBuchungsdatenPdfMaxAusgabeVersuche", 3);

        /// <summary>Wie oft die Amazon-Belegupload-Listen das Hochladen eines Belegs versuchen (cKey = 'AmazonBuchungsdatenPdfMaxUploadVersuche', sonst 3).</summary>
        public static int AmazonBuchungsdatenPdfMaxUploadVersuche => Sekunden("AmazonBuchungsdatenPdfMaxUploadVersuche", 3);

        /// <summary>Wie viele Minuten der Belegupload des Amazon-Abgleichs höchstens dauert, bevor er den Rest dem nächsten Lauf lässt (cKey = 'AmazonBuchungsdatenPdfMaxUploadDauer', sonst 5; gewählt).</summary>
        public static int AmazonBuchungsdatenPdfMaxUploadDauer => Sekunden("AmazonBuchungsdatenPdfMaxUploadDauer", 5);

        private static int Sekunden(string cName, int nStandard)
        {
            int nSekunden;
            return int.TryParse(Wert(cName), out nSekunden) && nSekunden > 0 ? nSekunden : nStandard;
        }

        private static void Setzen(string cName, string cWert)
        {
            using (CYLATRO.Database.IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                oConnection.ExecuteNonQuery("UPDATE tOptions SET cValue = @cValue WHERE cKey = @cKey; IF @@ROWCOUNT = 0 INSERT INTO tOptions (cKey, cValue) VALUES (@cKey, @cValue)",
                    new { cKey = cName, cValue = cWert });
            }
        }

        private static string Wert(string cName)
        {
            using (CYLATRO.Database.IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                return oConnection.ExecuteScalar<string>("SELECT cValue FROM tOptions WHERE cKey = @cKey", new { cKey = cName }) ?? "";
            }
        }

        /// <summary>Wahr, wenn ein Kunde aus dem Shop einem Kunden der Wawi auch über die E-Mail-Adresse zugeordnet wird (cKey = 'KundenMergeEMail'; der Schlüssel ist gewählt, keine Datei nennt ihn).</summary>
        public static bool KundenMergeEMail => IstAn("KundenMergeEMail");

        /// <summary>Wahr, wenn ein Kunde aus dem Shop einem Kunden der Wawi auch über die Firma zugeordnet wird (cKey = 'KundenMergeFirma'; der Schlüssel ist gewählt, keine Datei nennt ihn).</summary>
        public static bool KundenMergeFirma => IstAn("KundenMergeFirma");

        /// <summary>Wahr, wenn ein Kunde aus dem Shop einem Kunden der Wawi auch über den Namen zugeordnet wird (cKey = 'KundenMergeName'; der Schlüssel ist gewählt, keine Datei nennt ihn).</summary>
        public static bool KundenMergeName => IstAn("KundenMergeName");

        /// <summary>Wahr, wenn ein Kunde aus dem Shop einem Kunden der Wawi auch über die Postleitzahl zugeordnet wird (cKey = 'KundenMergePLZ'; der Schlüssel ist gewählt, keine Datei nennt ihn).</summary>
        public static bool KundenMergePLZ => IstAn("KundenMergePLZ");

        /// <summary>Wahr, wenn ein Kunde aus dem Shop einem Kunden der Wawi auch über die Straße zugeordnet wird (cKey = 'KundenMergeStraße'; der Schlüssel ist gewählt, keine Datei nennt ihn).</summary>
        public static bool KundenMergeStraße => IstAn("KundenMergeStraße");

        private static bool IstAn(string cName)
        {
            string cWert = Wert(cName);
            return cWert == "Y" || cWert == "1";
        }
    }
}
