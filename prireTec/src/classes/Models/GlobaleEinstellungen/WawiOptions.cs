/*
 * Holds every tOptions row as key/text pairs in two dictionaries: _gespeichert mirrors what the
 * database held at load or at the last sync, and _werte is the working copy that the properties
 * read and write. Each typed property passes its own name through CallerMemberName to a GetX
 * helper or a Set overload. These translate the name through KeyNames to the tOptions key and
 * convert between the typed value and invariant-culture text. HasChanged and SyncToDatabase both
 * rely on GetChanged, which compares the two dictionaries key by key, so nothing is written before
 * SyncToDatabase runs and then only differing keys are written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace prireTec.classes.Models.GlobaleEinstellungen
{
    /// <summary>
    /// Die globalen Einstellungen der Wawi aus tOptions (cKey, cValue): beim Anlegen einmal gelesen, im Speicher
    /// geändert und mit <see cref="SyncToDatabase"/> zurückgeschrieben. Jede Einstellung steht unter ihrem Namen, die
    /// auch anderswo gelesenen (cylatroOptions, GlobalOptions) unter dem Namen, den ihre Leser verwenden (<see cref="KeyNames"/>).
    /// </summary>
    public sealed class WawiOptions : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Die Einstellungen, die tOptions unter einem anderen Namen führt als ihre Eigenschaft.
        /// </summary>
        private static readonly Dictionary<string, string> KeyNames = new Dictionary<string, string>
        {
            { nameof(EingangsrechnungenNutzen), "EingangsrechnungNutzen" },
            { nameof(HtmlEditorBaseUrl), "Basispfad" },
            { nameof(HtmlEditorCss1Url), "CssUrl" },
            { nameof(HtmlEditorCss2Url), "CssUrl2" },
            { nameof(MerkfunktionArtikelverwaltung), "MerkArtikelverwaltung" },
            { nameof(MerkfunktionAuftragsverwaltung), "MerkAuftragsverwaltung" },
            { nameof(MerkfunktionKundenverwaltung), "MerkKundenverwaltung" },
            { nameof(MerkfunktionRechnungsverwaltung), "MerkRechnungsverwaltung" },
            { nameof(WebshopLogdateiErstellen), "DrameTorLogzipfile" },
            { nameof(WebshopLogdateiPfad), "DrameTorLogzipfilePath" },
            { nameof(ListViewAbwechselndeZeilefarben), "AlternierendeFarbenListviews" },
            { nameof(StücklistenGewichtsautomatik), "StuecklistenGewichtsAutomatik" },
            { nameof(StücklistenGLDAutomatik), "StuecklistenGLDAutomatik" },
        };

        /// <summary>
        /// The values as last read from or written to tOptions, and the baseline against which
        /// GetChanged decides what is unsaved; after construction only SyncToDatabase updates it.
        /// </summary>
        private readonly Dictionary<string, string> _gespeichert;
        /// <summary>
        /// The current values that getters read and setters overwrite; it holds every loaded key
        /// plus any key a setter added, and no key is ever removed from it.
        /// </summary>
        private readonly Dictionary<string, string> _werte;

        /// <summary>
        /// Reads the whole table once; later changes to tOptions made elsewhere are not reloaded.
        /// </summary>
        public WawiOptions()
        {
            // Keys compare ordinal and case-insensitive, so a property name matches its row even
            // when the stored cKey differs in letter case, for example LLPDFA for LlPdfA.
            _gespeichert = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow oRow in DB.getDataRows("SELECT cKey, cValue FROM tOptions").Rows)
            {
                // A NULL cValue arrives as DBNull and becomes null through the as cast; if two
                // rows differ only in case, the later row overwrites the earlier one.
                _gespeichert[Convert.ToString(oRow["cKey"])] = oRow["cValue"] as string;
            }

            // Copies the loaded pairs with the same comparer, so _werte starts equal to
            // _gespeichert and HasChanged is false right after construction.
            _werte = new Dictionary<string, string>(_gespeichert, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Wahr, sobald eine Einstellung vom gespeicherten Wert abweicht.
        /// </summary>
        public bool HasChanged => GetChanged().Any();

        /// <summary>
        /// Schreibt die geänderten Einstellungen nach tOptions; danach gelten sie als gespeichert.
        /// </summary>
        public void SyncToDatabase()
        {
            // The changed pairs are materialised before the first write, so the set to write is
            // fixed before _gespeichert is updated inside the loop.
            foreach (KeyValuePair<string, string> oWert in GetChanged().ToList())
            {
                // Upsert per key: the UPDATE affects no row when the key is missing from tOptions,
                // and the INSERT then adds it; a null value is sent as DBNull.
                DB.executeCommandSQL("UPDATE tOptions SET cValue = @cValue WHERE cKey = @cKey; IF @@ROWCOUNT = 0 INSERT INTO tOptions (cKey, cValue) VALUES (@cKey, @cValue)",
                    new pelriTix("@cKey", oWert.Key), new pelriTix("@cValue", (object)oWert.Value ?? DBNull.Value));
                // The baseline moves per key right after its command, so if a later command
                // throws, the keys already written count as saved and the rest stay changed for
                // the next call.
                _gespeichert[oWert.Key] = oWert.Value;
            }
        }

        /// <summary>
        /// Each accessor identifies its option by the property name the compiler passes, so
        /// renaming a property reads and writes a different tOptions key unless KeyNames maps the
        /// new name to the old key.
        /// </summary>
        public int AmazonBuchungsTyp { get => GetInt(); set => Set(value); }
        public int AmazonProtokollBereinigungsintervall { get => GetInt(); set => Set(value); }
        public bool AmazonZeigeSkuInAuftragsBestellposition { get => GetBool(); set => Set(value); }
        public string AuftragPositionBeschreibung { get => GetString(); set => Set(value); }
        public bool ArtikelEigenschaftArtNummer { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftArtikelName { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftEAN { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftNotStuecklistenEAN { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftGebindeEAN { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftHAN { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftISBN { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftLieferantenArtNummer { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftFNSKU { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftUPC { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftASIN { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftGebindeUPC { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftJTLFPID { get => GetBool(); set => Set(value); }
        public bool ArtikelEigenschaftSubsetNumber { get => GetBool(); set => Set(value); }
        public bool AuftragshistorieAbAuftragsabschluss { get => GetBool(); set => Set(value); }
        public bool AuftragshistorieAktivieren { get => GetBool(); set => Set(value); }
        public int AuftragshistorieProtokollBereinigungsintervall { get => GetInt(); set => Set(value); }
        public decimal AuftragZusatzgewicht { get => GetDecimal(); set => Set(value); }
        public bool AusgabeUseEnglishVariables { get => GetBool(); set => Set(value); }
        public int AutomatischeZuweisungMaximalesAlter { get => GetInt(); set => Set(value); }
        public int CylatroDraderioProtokollBereinigungsintervall { get => GetInt(); set => Set(value); }
        public bool DoNotDeleteShopDebugLogs { get => GetBool(); set => Set(value); }
        public bool EbayAngebotsNrInPositionsbezeichnung { get => GetBool(); set => Set(value); }
        public bool EbayArtikelMitMengeAuftragMultiplizieren { get => GetBool(); set => Set(value); }
        public int EbayProtokollBereinigungsintervall { get => GetInt(); set => Set(value); }
        /// <summary>
        /// Stored under EingangsrechnungNutzen through KeyNames, so this property and other readers
        /// of that row see the same value.
        /// </summary>
        public bool EingangsrechnungenNutzen { get => GetBool(); set => Set(value); }
        public int ElementeInMarktplatzansicht { get => GetInt(); set => Set(value); }
        public int ElementeInVerkaufsansicht { get => GetInt(); set => Set(value); }
        public int ElementeInVersandansicht { get => GetInt(); set => Set(value); }
        public int ElementeInZahlungsansicht { get => GetInt(); set => Set(value); }
        public bool EsrNummernRegelVerwenden { get => GetBool(); set => Set(value); }
        public bool FehlerberichteAutomatischSenden { get => GetBool(); set => Set(value); }
        public bool FIFOReservieren { get => GetBool(); set => Set(value); }
        public string HtmlEditorBaseUrl { get => GetString(); set => Set(value); }
        public string HtmlEditorCss1Url { get => GetString(); set => Set(value); }
        public string HtmlEditorCss2Url { get => GetString(); set => Set(value); }
        public bool LieferantenbestellungFreigeben { get => GetBool(); set => Set(value); }
        public bool LieferzeitenAutoPflegen { get => GetBool(); set => Set(value); }
        public int LieferzeitenTage { get => GetInt(); set => Set(value); }
        public bool ListViewAbwechselndeZeilefarben { get => GetBool(); set => Set(value); }
        public bool LlDebugErzwingen { get => GetBool(); set => Set(value); }
        public string LlDebugPfad { get => GetString(); set => Set(value); }
        public bool LlKeineBilderLaden { get => GetBool(); set => Set(value); }
        public bool LlPdfA { get => GetBool(); set => Set(value); }
        public string LlPdfParameter { get => GetString(); set => Set(value); }
        public bool LlPdfPostProcessing { get => GetBool(); set => Set(value); }
        public string LlPdfProgramm { get => GetString(); set => Set(value); }
        public bool MerkfunktionArtikelverwaltung { get => GetBool(); set => Set(value); }
        public bool MerkfunktionAuftragsverwaltung { get => GetBool(); set => Set(value); }
        public bool MerkfunktionKundenverwaltung { get => GetBool(); set => Set(value); }
        public bool MerkfunktionRechnungsverwaltung { get => GetBool(); set => Set(value); }
        public bool MouseOverArtikelbilder { get => GetBool(); set => Set(value); }
        public int PasswordComlexityMaximumLength { get => GetInt(); set => Set(value); }
        public int PasswordComlexityMinimumLength { get => GetInt(); set => Set(value); }
        public bool PasswordMainDoExpire { get => GetBool(); set => Set(value); }
        public int PasswordMainExpireDays { get => GetInt(); set => Set(value); }
        public bool PasswortComlexityNeedLowerCase { get => GetBool(); set => Set(value); }
        public bool PasswortComlexityNeedNonAlphaNumerics { get => GetBool(); set => Set(value); }
        public bool PasswortComlexityNeedNumerics { get => GetBool(); set => Set(value); }
        public bool PasswortComlexityNeedUpperCase { get => GetBool(); set => Set(value); }
        public bool PDFsAnRechnungSpeichern { get => GetBool(); set => Set(value); }
        public bool POSVorgaengeAnzeigen { get => GetBool(); set => Set(value); }
        public bool RappenrundungAktivieren { get => GetBool(); set => Set(value); }
        public int RestApiProtokollBereinigungsintervall { get => GetInt(); set => Set(value); }
        /// <summary>
        /// An absent or unparsable date reads as the smallest SQL Server date, not
        /// DateTime.MinValue.
        /// </summary>
        public DateTime RetourenquoteStartDatum { get => GetDateTime(); set => Set(value); }
        public int ScxProductnameOption { get => GetInt(); set => Set(value); }
        public bool ShippingLabelsInDruckreihenfolgeEinbeziehen { get => GetBool(); set => Set(value); }
        public bool ShopZulaufAktualisieren { get => GetBool(); set => Set(value); }
        public bool ShopZulaufImmerAktualisieren { get => GetBool(); set => Set(value); }
        public decimal StandardMwStSatz { get => GetDecimal(); set => Set(value); }
        public bool StoreAnyFilterPeriod { get => GetBool(); set => Set(value); }
        public bool StücklistenGewichtsautomatik { get => GetBool(); set => Set(value); }
        public bool StücklistenGLDAutomatik { get => GetBool(); set => Set(value); }
        public bool TeilzahlungsmailSenden { get => GetBool(); set => Set(value); }
        public bool UstIdPruefenMitAdresse { get => GetBool(); set => Set(value); }
        public string VerhaltenAdressAenderung { get => GetString(); set => Set(value); }
        public bool VerkaufAuftragsdetailsHinweiseNurBeiFehlernAnzeigen { get => GetBool(); set => Set(value); }
        public bool VersandmailSendenAmazon { get => GetBool(); set => Set(value); }
        public bool VersandmailSendenDrameTor { get => GetBool(); set => Set(value); }
        public bool VersandmailSendenEBay { get => GetBool(); set => Set(value); }
        public bool VersandmailSendenFremdshop { get => GetBool(); set => Set(value); }
        public bool VersandPicklistenFehlerhafteLoeschenBeiAuslieferung { get => GetBool(); set => Set(value); }
        public bool VerwendungszweckBeiVorgemerktenUmsaetzenVergleichen { get => GetBool(); set => Set(value); }
        public int WawiProtokollBereinigungsintervall { get => GetInt(); set => Set(value); }
        public bool WebshopLogdateiErstellen { get => GetBool(); set => Set(value); }
        public string WebshopLogdateiPfad { get => GetString(); set => Set(value); }
        public int WorkflowProtokollBereinigungsintervall { get => GetInt(); set => Set(value); }
        public bool WorkflowsDeaktivieren { get => GetBool(); set => Set(value); }
        public bool ZahlungenAutomatischZuordnen { get => GetBool(); set => Set(value); }
        public bool ZahlungsbestaetigungSenden { get => GetBool(); set => Set(value); }
        public bool ZahlungsmailSendenAmazon { get => GetBool(); set => Set(value); }
        public bool ZahlungsmailSendenDrameTor { get => GetBool(); set => Set(value); }
        public bool ZahlungsmailSendenEBay { get => GetBool(); set => Set(value); }
        public bool ZahlungsmailSendenFremdshop { get => GetBool(); set => Set(value); }
        /// <summary>
        /// Yields the working pairs whose key is new, or whose text differs from the baseline by
        /// ordinal comparison. It is lazy, so each call reevaluates. Text is compared, not meaning:
        /// a stored Y and a bool setter writing 1 count as a change, although both read as true.
        /// </summary>
        private IEnumerable<KeyValuePair<string, string>> GetChanged()
        {
            return _werte.Where(w => !_gespeichert.TryGetValue(w.Key, out string cAlt) || cAlt != w.Value);
        }

        private string GetString([CallerMemberName] string cName = null)
        {
            // Maps the property name to its tOptions key when KeyNames lists it, and otherwise
            // uses the name as the key. An absent key yields null, which the typed getters turn
            // into false, 0 or their fallback date. KeyNames itself compares case-sensitively, but
            // its nameof entries match CallerMemberName exactly.
            return _werte.TryGetValue(KeyNames.TryGetValue(cName, out string cKey) ? cKey : cName, out string cWert) ? cWert : null;
        }

        private bool GetBool([CallerMemberName] string cName = null)
        {
            string cWert = GetString(cName);
            // Only 1, Y, or true in any letter case read as true; null, 0, N, a lowercase y and
            // anything else read as false.
            return cWert == "1" || cWert == "Y" || string.Equals(cWert, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        private int GetInt([CallerMemberName] string cName = null)
        {
            // Invariant integer parse that allows surrounding white space and a leading sign;
            // null, empty, 12.5, or a value beyond int range all fall back to 0.
            return int.TryParse(GetString(cName), NumberStyles.Integer, CultureInfo.InvariantCulture, out int nWert) ? nWert : 0;
        }

        private decimal GetDecimal([CallerMemberName] string cName = null)
        {
            // Invariant parse with a dot as decimal mark and the comma as group separator, so 19.5
            // reads as 19.5 while 19,5 does not read as nineteen and a half; unparsable or absent
            // values read as 0.
            return decimal.TryParse(GetString(cName), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal fWert) ? fWert : 0m;
        }

        /// <summary>
        /// Ohne gespeichertes Datum gilt das kleinste Datum, das SQL Server kennt.
        /// </summary>
        private DateTime GetDateTime([CallerMemberName] string cName = null)
        {
            // Parses with the invariant culture, which reads back the s form the DateTime setter
            // writes; any other failure, including null, takes the fallback.
            return DateTime.TryParse(GetString(cName), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dWert) ? dWert : SqlDateTime.MinValue.Value;
        }

        /// <summary>
        /// Every typed Set overload ends here, with the property name forwarded unchanged so that
        /// the key mapping and the event both use it.
        /// </summary>
        private void Set(string cWert, [CallerMemberName] string cName = null)
        {
            // Writes under the mapped key, adding it when tOptions had no such row; the baseline
            // is untouched, so the key counts as changed until SyncToDatabase.
            _werte[KeyNames.TryGetValue(cName, out string cKey) ? cKey : cName] = cWert;
            // Raised on every call, even when the text is unchanged, and under the property name
            // rather than the tOptions key; a set that restores the stored text leaves HasChanged
            // false.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(cName));
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Always writes 1 or 0, so a row stored as True or Y changes its text and counts as
        /// changed the first time the property is set, even to the same truth value.
        /// </summary>
        private void Set(bool bWert, [CallerMemberName] string cName = null) => Set(bWert ? "1" : "0", cName);

        /// <summary>
        /// Invariant text, so 1500 is written as 1500, never with a group separator.
        /// </summary>
        private void Set(int nWert, [CallerMemberName] string cName = null) => Set(nWert.ToString(CultureInfo.InvariantCulture), cName);

        /// <summary>
        /// decimal.ToString keeps the scale, so 19.00m writes 19.00; with 19 stored, this counts as
        /// a change although GetDecimal reads both as 19.
        /// </summary>
        private void Set(decimal fWert, [CallerMemberName] string cName = null) => Set(fWert.ToString(CultureInfo.InvariantCulture), cName);

        /// <summary>
        /// The s format keeps whole seconds only and drops the Kind, so a value with milliseconds
        /// reads back without them.
        /// </summary>
        private void Set(DateTime dWert, [CallerMemberName] string cName = null) => Set(dWert.ToString("s", CultureInfo.InvariantCulture), cName);
    }
}
