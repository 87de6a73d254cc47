/*
 * Reads and writes application settings stored as cKey/cValue text rows in tOptions. Most static
 * properties run a fresh scalar query on each access; the boolean ones treat "1" as on, some also
 * accept "Y", and any other text counts as off. Writes use an update-then-insert batch, so a key
 * that does not exist yet is created. The KeyValues enum maps the older settings to their cKey by
 * member name through KeyNames, and Lies and IstAn read those keys. Only
 * AlternierendeFarbenListviews caches its value, in a static field.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tOptions.
    /// </summary>
    public partial class cylatroOptions : cylatroObject, System.ComponentModel.INotifyPropertyChanged
    {
        public cylatroOptions()
            : base("tOptions", "kOption")
        {
        }

        /// <summary>Die Einstellung mit dem Schlüssel cKey; gibt es sie nicht, bleibt der Datensatz leer.</summary>
        public cylatroOptions(string cKey)
            : this()
        {
            // Looks the row up by cKey instead of by the primary key kOption, so callers need only
            // know the setting's name.
            fillFromDB("SELECT * FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", cKey));
        }

        /// <summary>Wahr, wenn die Umstellung der Bestände auf die Warenlager abgeschlossen ist (cKey = 'MigrationErfolgreich', cValue = '1').</summary>
        public static bool MigrationErfolgreich
        {
            // Only the exact text "1" counts as true; "0", "Y" or any other text gives false,
            // unlike IstAn, which also accepts "Y".
            get { return DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", "MigrationErfolgreich")) == "1"; }
            set
            {
                // The batch updates first, and if @@ROWCOUNT shows that no row matched it inserts
                // one, so the key exists after the first write. Writing false stores "0" rather
                // than deleting the row.
                DB.executeCommandSQL("UPDATE tOptions SET cValue = @cValue WHERE cKey = @cKey; IF @@ROWCOUNT = 0 INSERT INTO tOptions (cKey, cValue) VALUES (@cKey, @cValue)",
                    new pelriTix("@cKey", "MigrationErfolgreich"), new pelriTix("@cValue", value ? "1" : "0"));
            }
        }

        /// <summary>Wahr im Testbetrieb (cKey = 'Debug', cValue = '1'): Listen zeigen dann ihre Testfunktionen.</summary>
        public static bool Debug
        {
            // This property is read-only and not cached: each access runs the query again, so a
            // change in tOptions shows on the next read.
            get { return DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", "Debug")) == "1"; }
        }

        /// <summary>Ob die eBay-Massenänderung auch die Variationen ändert, wie beim letzten Lauf gewählt (cKey = 'EbayMassenUpdateVariationen', cValue = '1').</summary>
        public static bool EbayMassenUpdateVariationen
        {
            // The same rule as MigrationErfolgreich applies: only "1" is true.
            get { return DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", "EbayMassenUpdateVariationen")) == "1"; }
            set
            {
                // Stores the choice as "1" or "0" with the same update-then-insert batch, so the
                // next read sees it.
                DB.executeCommandSQL("UPDATE tOptions SET cValue = @cValue WHERE cKey = @cKey; IF @@ROWCOUNT = 0 INSERT INTO tOptions (cKey, cValue) VALUES (@cKey, @cValue)",
                    new pelriTix("@cKey", "EbayMassenUpdateVariationen"), new pelriTix("@cValue", value ? "1" : "0"));
            }
        }

        /// <summary>Wahr, wenn Pick-by-Light eingeschaltet ist (cKey = 'PickByLight', cValue = '1').</summary>
        public static bool PickByLight
        {
            // This property is read-only and is queried on each access; only "1" counts as on.
            get { return DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", "PickByLight")) == "1"; }
        }

        /// <summary>
        /// Holds the stored text of the loaded row; settings are kept as text whatever they mean.
        /// </summary>
        public string cValue
        {
            get { return get("cValue", true); }
            set { set("cValue", value); }
        }

        /// <summary>Die CSS-Dateien, die die Darstellungseinstellungen eintragen (cKey = 'CssUrl', 'CssUrl2').</summary>
        public static cylatroOptionsList CSSFiles
        {
            get
            {
                var lOptionen = new cylatroOptionsList();
                // Both keys are bound as parameters, and ORDER BY cKey puts CssUrl ahead of
                // CssUrl2. A key without a row is simply absent, so the list can have zero, one or
                // two entries.
                lOptionen.fillListFromDB("SELECT * FROM tOptions WHERE cKey IN (@cKey1, @cKey2) ORDER BY cKey", true, new pelriTix("@cKey1", "CssUrl"), new pelriTix("@cKey2", "CssUrl2"));
                return lOptionen;
            }
        }

        /// <summary>Basisadresse der Dateien (cKey = 'Basispfad', <see cref="cylatroOptionsList.Keys.Basispfad"/>).</summary>
        public static string BaseUrl => cylatroOptionsList.GetFromDb(cylatroOptionsList.Keys.Basispfad);

        /// <summary>Ob das Fulfillment-Netzwerk über den Testclient angesprochen wird (cKey = 'UseCylatroFulfillmentTestClient').</summary>
        public static bool UseCylatroFulfillmentTestClient
        {
            get
            {
                // The value is queried afresh on each access.
                string cWert = DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", "UseCylatroFulfillmentTestClient"));
                // The comparison is ordinal and case-sensitive: "Y" and "1" turn the test client
                // on, while "y", "yes" or "true" leave it off.
                return cWert == "Y" || cWert == "1";
            }
        }

        /// <summary>Die Adresse des Dienstes der EU, der Umsatzsteuer-Identifikationsnummern prüft (cKey = 'UstIdPruefungVies'); leer: seine öffentliche Adresse.</summary>
        public static string UstIdPruefungVies => DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", "UstIdPruefungVies")) ?? string.Empty;

        /// <summary>Die Adresse der Prüfung beim Bundeszentralamt für Steuern (cKey = 'UstIdPruefungBzSt'); leer: seine öffentliche Adresse.</summary>
        public static string UstIdPruefungBzSt => DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", "UstIdPruefungBzSt")) ?? string.Empty;

        /// <summary>Die Adresse des Testclients des Fulfillment-Netzwerks (cKey = 'CylatroFulfillmentTestClientIp').</summary>
        public static string CylatroFulfillmentTestClientIp => DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", "CylatroFulfillmentTestClientIp"));

        /// <summary>
        /// Cache for AlternierendeFarbenListviews, where null means not yet read. Once filled, it
        /// keeps its value for the life of the process unless the setter replaces it.
        /// </summary>
        private static bool? bAlternierendeFarbenListviews;

        /// <summary>
        /// Listen abwechselnd weiß und grau hinterlegen (cKey = 'AlternierendeFarbenListviews'); beim ersten
        /// Lesen aus der Datenbank geladen, bis die Anmeldung oder die Einstellungen ihn setzen.
        /// </summary>
        public static bool AlternierendeFarbenListviews
        {
            get
            {
                // Only the first read goes to the database; later reads return the cached value
                // even if tOptions changes in the meantime.
                if (bAlternierendeFarbenListviews == null)
                {
                    string cWert = DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", "AlternierendeFarbenListviews"));
                    // The result is stored as a non-null bool: "1" or "Y" gives true, anything
                    // else, including no value, gives false, and the key is not read again.
                    bAlternierendeFarbenListviews = cWert == "1" || cWert == "Y";
                }
                return bAlternierendeFarbenListviews.Value;
            }
            // The setter only changes the in-memory cache and writes nothing to tOptions.
            set { bAlternierendeFarbenListviews = value; }
        }

        /// <summary>Die Einstellungen des alten Einstellungsdialogs, jede unter ihrem Namen in tOptions (<see cref="KeyNames"/>).</summary>
        public enum KeyValues
        {
            /// <summary>
            /// Each member's name is its cKey (see KeyNames), so renaming a member makes the code
            /// look for a different row and no longer find the stored one.
            /// </summary>
            AVBilder,
            AlternativesIconset,
            AlternierendeFarbenListviews,
            AuftragAusAngebotNeu,
            BaseUrl,
            CssUrl,
            CssUrl2,
            DrameTorLogzipfile,
            DrameTorLogzipfilePath,
            EingangsrechnungNutzen,
            GesamtSummenAnzeigen,
            HtmlEditor,
            LieferantenbestellungFreigeben,
            MerkArtikelverwaltung,
            MerkAuftragsverwaltung,
            MerkKundenverwaltung,
            MerkRechnungsverwaltung,
            PosAuftraegeSichtbar,
            SKUNutzen,
            SQLServer,
            StuecklistenGLDAutomatik,
            StuecklistenGewichtsAutomatik,
            VersandmailFuerEABestellungenVersenden,
            VersandmailFuerShopBestellungenVersenden,
            ZahlungsmailFuerEABestellungenVersenden,
            ZahlungsmailFuerShopBestellungenVersenden,
            Zusatzgewicht,
        }

        /// <summary>Der Schlüssel (cKey) jeder Einstellung in tOptions.</summary>
        public static readonly System.Collections.Generic.Dictionary<KeyValues, string> KeyNames =
            System.Linq.Enumerable.ToDictionary((KeyValues[])System.Enum.GetValues(typeof(KeyValues)), k => k, k => k.ToString());

        /// <summary>
        /// This is the INotifyPropertyChanged event for instances; OnPropertyChanged raises it with
        /// the property name it is given.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string cName)
        {
            // The null-conditional call does nothing when no handler is attached.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(cName));
        }

        /// <summary>Wahr, wenn das alternative Iconset eingestellt ist (cValue = 'S').</summary>
        public static bool AlternativesIconset => Lies(KeyValues.AlternativesIconset) == "S";

        /// <summary>
        /// This property and the ones below query tOptions on every access, with no cache; the bool
        /// ones count only "Y" or "1" as on.
        /// </summary>
        public static bool AVBilder => IstAn(KeyValues.AVBilder);

        public static bool AuftragAusAngebotNeu => IstAn(KeyValues.AuftragAusAngebotNeu);

        public static bool EingangsrechnungNutzen => IstAn(KeyValues.EingangsrechnungNutzen);

        public static bool GesamtSummenAnzeigen => IstAn(KeyValues.GesamtSummenAnzeigen);

        public static bool HtmlEditor => IstAn(KeyValues.HtmlEditor);

        public static bool LieferantenbestellungFreigeben => IstAn(KeyValues.LieferantenbestellungFreigeben);

        public static bool MerkArtikelverwaltung => IstAn(KeyValues.MerkArtikelverwaltung);

        public static bool MerkAuftragsverwaltung => IstAn(KeyValues.MerkAuftragsverwaltung);

        public static bool MerkKundenverwaltung => IstAn(KeyValues.MerkKundenverwaltung);

        public static bool MerkRechnungsverwaltung => IstAn(KeyValues.MerkRechnungsverwaltung);

        public static bool PosAuftraegeSichtbar => IstAn(KeyValues.PosAuftraegeSichtbar);

        public static bool SKUNutzen => IstAn(KeyValues.SKUNutzen);

        public static bool StuecklistenGewichtsAutomatik => IstAn(KeyValues.StuecklistenGewichtsAutomatik);

        public static bool StuecklistenGLDAutomatik => IstAn(KeyValues.StuecklistenGLDAutomatik);

        public static bool DrameTorLogzipfile => IstAn(KeyValues.DrameTorLogzipfile);

        public static bool VersandmailFuerShopBestellungenVersenden => IstAn(KeyValues.VersandmailFuerShopBestellungenVersenden);

        public static bool VersandmailFuerEABestellungenVersenden => IstAn(KeyValues.VersandmailFuerEABestellungenVersenden);

        public static bool ZahlungsmailFuerShopBestellungenVersenden => IstAn(KeyValues.ZahlungsmailFuerShopBestellungenVersenden);

        public static bool ZahlungsmailFuerEABestellungenVersenden => IstAn(KeyValues.ZahlungsmailFuerEABestellungenVersenden);

        /// <summary>
        /// String settings go through Lies, so a key with no value reads as an empty string, never
        /// as null.
        /// </summary>
        public static string CssUrl => Lies(KeyValues.CssUrl);

        public static string CssUrl2 => Lies(KeyValues.CssUrl2);

        public static string SQLServer => Lies(KeyValues.SQLServer);

        public static string Zusatzgewicht => Lies(KeyValues.Zusatzgewicht);

        public static string DrameTorLogzipfilePath => Lies(KeyValues.DrameTorLogzipfilePath);

        /// <summary>Schreibt den Wert der Einstellung <paramref name="cName"/> nach tOptions.</summary>
        protected static void write(string cName, string cWert)
        {
            // This is the same update-then-insert batch as in the property setters: an existing
            // cKey is overwritten and a new one is inserted.
            DB.executeCommandSQL("UPDATE tOptions SET cValue = @cValue WHERE cKey = @cKey; IF @@ROWCOUNT = 0 INSERT INTO tOptions (cKey, cValue) VALUES (@cKey, @cValue)",
                new pelriTix("@cKey", cName), new pelriTix("@cValue", cWert));
        }

        private static string Lies(KeyValues eSchluessel)
        {
            // Maps the enum member to its cKey via KeyNames and turns a null result into an empty
            // string, so callers can compare without a null check.
            return DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", KeyNames[eSchluessel])) ?? string.Empty;
        }

        private static bool IstAn(KeyValues eSchluessel)
        {
            string cWert = Lies(eSchluessel);
            // The match is ordinal and case-sensitive: "1" and "Y" are on, while "0", "y", "true"
            // or an empty value are off.
            return cWert == "Y" || cWert == "1";
        }
    

        /// <summary>
        /// Holds the setting's name; the string constructor selects the row by this column.
        /// </summary>
        public string cKey
        {
            get { return get("cKey", true); }
            set { set("cKey", value); }
        }
    }
}
