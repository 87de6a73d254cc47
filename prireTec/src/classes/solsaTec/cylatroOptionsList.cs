namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tOptions.
    /// </summary>
    public class cylatroOptionsList : cylatroObjectList<cylatroOptions>
    {
        /// <summary>
        /// Die Einstellung als Zahl gelesen (0 aus, sonst an); <paramref name="bStandard"/>, wenn es sie nicht gibt oder sie
        /// keine Zahl ist.
        /// </summary>
        public static bool GetFromDbBoolNumeric(string cKey, bool bStandard)
        {
            string cWert = DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", cKey));
            int nWert;
            return int.TryParse(cWert, out nWert) ? nWert != 0 : bStandard;
        }

        /// <inheritdoc cref="GetFromDbBoolNumeric(string, bool)"/>
        public static bool GetFromDbBoolNumeric(Keys eKey, bool bStandard = false) => GetFromDbBoolNumeric(GetKeyDbName(eKey), bStandard);

        /// <summary>Der Wert (cValue) der Einstellung; null, wenn es sie nicht gibt.</summary>
        public static string GetFromDb(Keys eKey) => DB.getScalar("SELECT cValue FROM tOptions WHERE cKey = @cKey", new pelriTix("@cKey", GetKeyDbName(eKey)));

        /// <summary>Die Einstellung als Zahl gelesen; 0, wenn es sie nicht gibt oder sie keine Zahl ist.</summary>
        public static int GetFromDbInt32(Keys eKey)
        {
            int nWert;
            return int.TryParse(GetFromDb(eKey), out nWert) ? nWert : 0;
        }

        /// <summary>Die Einstellungen mit dem Schlüssel <paramref name="cKey"/>.</summary>
        public static cylatroOptionsList FindByKey(string cKey)
        {
            var lOptionen = new cylatroOptionsList();
            lOptionen.fillListFromDB("SELECT * FROM tOptions WHERE cKey = @cKey", true, new pelriTix("@cKey", cKey));
            return lOptionen;
        }

        /// <summary>Schreibt den Wert der Einstellung <paramref name="cKey"/>; eine neue wird angelegt.</summary>
        public static void Set(string cKey, string cValue)
        {
            DB.executeNonQuery("UPDATE tOptions SET cValue = @cValue WHERE cKey = @cKey; IF @@ROWCOUNT = 0 INSERT INTO tOptions (cKey, cValue) VALUES (@cKey, @cValue)",
                new pelriTix("@cKey", cKey), new pelriTix("@cValue", cValue));
        }

        /// <summary>Schreibt den Wert der Einstellung <paramref name="eKey"/>; eine neue wird angelegt.</summary>
        public static void SetToDb(Keys eKey, string cValue) => Set(GetKeyDbName(eKey), cValue);

        /// <summary>Schreibt die Einstellung als Zahl (1 an, 0 aus), wie <see cref="GetFromDbBoolNumeric(Keys, bool)"/> sie liest.</summary>
        public static void SetToDbBoolNumeric(Keys eKey, bool bWert) => SetToDb(eKey, bWert ? "1" : "0");

        /// <summary>Der Schlüssel (cKey) der Einstellung in tOptions: der Name des Schlüssels.</summary>
        public static string GetKeyDbName(Keys eKey) => eKey.ToString();

        /// <summary>Die Schlüssel (cKey) der Einstellungen in tOptions.</summary>
        public enum Keys
        {
            cylatroZahlungsabgleichEigenesFremdbelegnrIDPerEinstellungFestlegen,
            cylatro_zahlungsabgleich_zahlungsmethodenkommentar_hinzufuegen,
            Wawi_SteuerverwaltungAktiv_BeispieldatenGeladen,
            EuLieferschwelleCheckDatum,
            EuLieferschwelleCheckEndDate,
            /// <summary>Die Basisadresse der Dateien, auf die HTML-Texte verweisen (Darstellung, HTML-Editor).</summary>
            Basispfad,
            /// <summary>Welche Beschreibung der Artikel ein eingelesener Auftrag druckt, wenn die XML-Datei keine nennt (N, K oder L).</summary>
            Bestellmail_Artikelbeschreibung_Bestellseite,
            /// <summary>Wie der Auftragsimport einer fremden Software die Beschreibung wählt, wenn die Datei keine nennt.</summary>
            Instance_DescriptionPrefix,
            /// <summary>Ob die Korrektur der ohne MwSt. an die Voucher-Cloud übertragenen Einzweckgutscheine beim Start unterbleibt.</summary>
            VoucherCloud_KorrekturEinzweckgutscheine_IgnoreCorrectionEinzweckgutscheine,
            /// <summary>Ob die Übernahme einer Amazon-Bestellung (AmazonBusinessService) die Bezeichnung jeder Position ergänzt (Standard: ja).</summary>
            amaWithOriginalQuantityToPosName,
            // Die Einstellungen von List & Label, die das Update ListLabelEinstellungen aus den älteren übernimmt.
            ListlabelBlockformular,
            ListlabelDefaultpfadBasisberichte,
            ListlabelDateipfadbasisberichteverwenden,
            ListlabelDefaultpfadBerichtSpeichern,
            Listlabeldefaultspeicherort,
            ListlabelDefaultpfadExportformat,
            ListlabelBerichtspeichern,
        }
    }
}
