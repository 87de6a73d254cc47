namespace melveFen.Forms.Zahlungsabgleich.Resources {
    public partial class ZahlungResources {
        
        public static string InvalidSettlementEntryException_InvalidSettlementEntryException_Ungültiger_Settlement_Eintrag__Feld__ {
            get {
                return ResourceManager.GetString("InvalidSettlementEntryException_InvalidSettlementEntryException_Ungültiger_Settle" +
                        "ment_Eintrag__Feld__", resourceCulture);
            }
        }
        
        public static string InvalidZahlungsausgangException_InvalidZahlungsausgangException_Kein_offener_Betrag_zum_Erstatten_vorhanden_ {
            get {
                return ResourceManager.GetString("InvalidZahlungsausgangException_InvalidZahlungsausgangException_Kein_offener_Bet" +
                        "rag_zum_Erstatten_vorhanden_", resourceCulture);
            }
        }
        
        public static string KontoauswahlForm_GroupBox_Accounts {
            get {
                return ResourceManager.GetString("KontoauswahlForm_GroupBox_Accounts", resourceCulture);
            }
        }
        
        public static string KontoauswahlForm_Header_Description {
            get {
                return ResourceManager.GetString("KontoauswahlForm_Header_Description", resourceCulture);
            }
        }
        
        public static string KontoauswahlForm_Header_HelpText {
            get {
                return ResourceManager.GetString("KontoauswahlForm_Header_HelpText", resourceCulture);
            }
        }
        
        public static string KontoauswahlForm_Header_Text {
            get {
                return ResourceManager.GetString("KontoauswahlForm_Header_Text", resourceCulture);
            }
        }
        
        public static string KontoauswahlForm_Window_Title {
            get {
                return ResourceManager.GetString("KontoauswahlForm_Window_Title", resourceCulture);
            }
        }
        
        public static string KundenBankkontoAuswaehlen_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("KundenBankkontoAuswaehlen_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        
        public static string KundenBankkontoAuswaehlen_Button_Footer_Uebernehmen {
            get {
                return ResourceManager.GetString("KundenBankkontoAuswaehlen_Button_Footer_Uebernehmen", resourceCulture);
            }
        }
        
        public static string KundenBankkontoAuswaehlen_Header_HelpText {
            get {
                return ResourceManager.GetString("KundenBankkontoAuswaehlen_Header_HelpText", resourceCulture);
            }
        }
        
        public static string KundenBankkontoAuswaehlen_Header_Text {
            get {
                return ResourceManager.GetString("KundenBankkontoAuswaehlen_Header_Text", resourceCulture);
            }
        }
        
        public static string KundenBankkontoAuswaehlen_ListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("KundenBankkontoAuswaehlen_ListView_EmptyListMessage", resourceCulture);
            }
        }
        
        public static string LastschriftBlacklistRule_ApplyToScoring_SEPA_Lastschrift {
            get {
                return ResourceManager.GetString("LastschriftBlacklistRule_ApplyToScoring_SEPA_Lastschrift", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Abgleichszeitpunkt {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Abgleichszeitpunkt", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Aktion {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Aktion", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Anlagebenutzer {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Anlagebenutzer", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Anlagedatum {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Anlagedatum", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Anzahlung {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Anzahlung", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Auftragsdatum {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Auftragsdatum", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Auftragsnummer {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Auftragsnummer", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Benutzer {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Benutzer", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Beschreibung {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Beschreibung", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Bestelldatum {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Bestelldatum", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Betrag {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Betrag", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Betrag_Nicht_Zugewiesen {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Betrag_Nicht_Zugewiesen", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Betrag_Zahlung_zugewiesen {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Betrag_Zahlung_zugewiesen", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Bezeichnung {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Bezeichnung", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Bezugsvorgang {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Bezugsvorgang", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Bezugsvorgangswert {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Bezugsvorgangswert", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_BIC {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_BIC", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Buchungsbenutzer {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Buchungsbenutzer", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Buchungsdatum {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Buchungsdatum", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Buchungstyp {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Buchungstyp", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Datum {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Datum", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Datum_Zahlung_zugewiesen {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Datum_Zahlung_zugewiesen", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Ebay_Benutzer {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Ebay_Benutzer", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Empfaenger_Konto {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Empfaenger_Konto", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Empfaengerkonto {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Empfaengerkonto", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Empfaengername {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Empfaengername", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Empfangen_Senden {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Empfangen_Senden", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Exportfreigabe {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Exportfreigabe", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Externe_TransaktionID {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Externe_TransaktionID", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_ExterneBestellNr {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_ExterneBestellNr", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Firma {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Firma", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Gutschriftnummer {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Gutschriftnummer", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Hinweis {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Hinweis", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_IBAN {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_IBAN", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Inhaber {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Inhaber", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Inhalt_Testdatei {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Inhalt_Testdatei", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Interne_Nummer_kZahlung {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Interne_Nummer_kZahlung", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Interne_Nummer_kZahlungsabgleichUmsatz {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Interne_Nummer_kZahlungsabgleichUmsatz", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Interner_Kommentar {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Interner_Kommentar", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_IstStorniert {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_IstStorniert", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Konto {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Konto", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Kontoinhaber {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Kontoinhaber", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Kontonummer_IBAN {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Kontonummer_IBAN", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Kundennummer {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Kundennummer", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Lieferscheinnummer {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Lieferscheinnummer", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Meldung {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Meldung", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Modulname {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Modulname", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Name {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Name", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Offener_Auftragswert {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Offener_Auftragswert", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Offener_Wert {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Offener_Wert", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Operator {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Operator", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Rechnungsbetrag {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Rechnungsbetrag", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Rechnungsdatum {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Rechnungsdatum", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Rechnungsnummer {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Rechnungsnummer", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Referenz {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Referenz", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_ReferenzTransaktionID {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_ReferenzTransaktionID", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Richtung {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Richtung", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Schnittstelle {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Schnittstelle", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Schweregrad {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Schweregrad", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Sender_Empfaenger {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Sender_Empfaenger", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Sender_Verwendungszweck_Referenznummer {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Sender_Verwendungszweck_Referenznummer", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Sichtbar {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Sichtbar", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Skonto {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Skonto", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_SKR {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_SKR", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Spalte {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Spalte", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Spaltennummer {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Spaltennummer", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Status {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Status", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_StatusText {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_StatusText", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_TransaktionID {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_TransaktionID", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Typ {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Typ", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Umsatzart {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Umsatzart", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Verwendungszweck {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Verwendungszweck", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Vorgemerkt {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Vorgemerkt", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Vorname {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Vorname", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Waehrung {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Waehrung", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Waehrung_Nicht_Zugewiesen {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Waehrung_Nicht_Zugewiesen", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Wertung {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Wertung", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zahlung_Zugeordnet {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zahlung_Zugeordnet", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zahlungart_Lastschrift {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zahlungart_Lastschrift", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zahlungart_Rueckbuchung {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zahlungart_Rueckbuchung", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zahlungart_Sichtbar {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zahlungart_Sichtbar", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zahlungart_Ueberweisung {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zahlungart_Ueberweisung", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zahlungsanbieter {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zahlungsanbieter", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zahlungsart {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zahlungsart", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zahlungsempfaenger {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zahlungsempfaenger", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zahlungstyp {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zahlungstyp", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zeichnenfolge {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zeichnenfolge", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zeitpunkt {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zeitpunkt", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_zugewiesener_Betrag {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_zugewiesener_Betrag", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zusatz {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zusatz", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zusatzinformationen {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zusatzinformationen", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zuweisung {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zuweisung", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Column_Zuweisungsinfo {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Column_Zuweisungsinfo", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_NichtStorniert {
            get {
                return ResourceManager.GetString("ListView_Zahlung_NichtStorniert", resourceCulture);
            }
        }
        
        public static string ListView_Zahlung_Storniert {
            get {
                return ResourceManager.GetString("ListView_Zahlung_Storniert", resourceCulture);
            }
        }
        
        public static string LogExtensions_GetLogString_OffenerPosten___0____1_F2__ {
            get {
                return ResourceManager.GetString("LogExtensions_GetLogString_OffenerPosten___0____1_F2__", resourceCulture);
            }
        }
        
        public static string LogExtensions_GetLogString_OffenerPostenEingangsrechnung___0____1_F2__ {
            get {
                return ResourceManager.GetString("LogExtensions_GetLogString_OffenerPostenEingangsrechnung___0____1_F2__", resourceCulture);
            }
        }
        
        public static string LogExtensions_GetLogString_PostenScoring_von__0__mit_Qualität___1_N2__2____3__ {
            get {
                return ResourceManager.GetString("LogExtensions_GetLogString_PostenScoring_von__0__mit_Qualität___1_N2__2____3__", resourceCulture);
            }
        }
        
        public static string LogExtensions_GetLogString_Umsatz___0____1___ {
            get {
                return ResourceManager.GetString("LogExtensions_GetLogString_Umsatz___0____1___", resourceCulture);
            }
        }
        
        public static string LogExtensions_GetLogString_UmsatzPostenScoring__Umsatz__0__auf__1_ {
            get {
                return ResourceManager.GetString("LogExtensions_GetLogString_UmsatzPostenScoring__Umsatz__0__auf__1_", resourceCulture);
            }
        }
        
        public static string LogsitzungFilterControl_Label_Status {
            get {
                return ResourceManager.GetString("LogsitzungFilterControl_Label_Status", resourceCulture);
            }
        }
        
        public static string LogsitzungFilterControl_Label_Zeitraum {
            get {
                return ResourceManager.GetString("LogsitzungFilterControl_Label_Zeitraum", resourceCulture);
            }
        }
        
        public static string LogSitzungItem_Name__0_g____1__Min__ {
            get {
                return ResourceManager.GetString("LogSitzungItem_Name__0_g____1__Min__", resourceCulture);
            }
        }
        
        public static string LogSitzungItem_Name__0_g____Laufend {
            get {
                return ResourceManager.GetString("LogSitzungItem_Name__0_g____Laufend", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_InitializeLocalizations_Gewählte_Sitzung {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_InitializeLocalizations_Gewählte_Sitzung", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_Label_Durch_Benutzer_Abgebrochen {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_Label_Durch_Benutzer_Abgebrochen", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_Label_Erfolgreich_Abgeschlossen {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_Label_Erfolgreich_Abgeschlossen", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_Label_Fehler {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_Label_Fehler", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_Label_Keine_Sitzung {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_Label_Keine_Sitzung", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_Label_Mit_Warnung_Abgeschlossen {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_Label_Mit_Warnung_Abgeschlossen", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_Label_Rechner {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_Label_Rechner", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_Label_Unbekannt {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_Label_Unbekannt", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_Label_Vorgang_Laeuft {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_Label_Vorgang_Laeuft", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_Label_Zahlungsausgang {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_Label_Zahlungsausgang", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_Laben_Durchgefuehrt_Von {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_Laben_Durchgefuehrt_Von", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_TreeNode_Zahlungsabgleich {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_TreeNode_Zahlungsabgleich", resourceCulture);
            }
        }
        
        public static string LogsitzungSelectorControl_TreeNode_Zahlungsausgaenge {
            get {
                return ResourceManager.GetString("LogsitzungSelectorControl_TreeNode_Zahlungsausgaenge", resourceCulture);
            }
        }
        
        public static string LogViewerForm_Button_Footer_Schliessen {
            get {
                return ResourceManager.GetString("LogViewerForm_Button_Footer_Schliessen", resourceCulture);
            }
        }
        
        public static string LogViewerForm_Header_HelpText {
            get {
                return ResourceManager.GetString("LogViewerForm_Header_HelpText", resourceCulture);
            }
        }
        
        public static string LogViewerForm_Header_Text {
            get {
                return ResourceManager.GetString("LogViewerForm_Header_Text", resourceCulture);
            }
        }
        
        public static string LogViewerForm_HeaderDescription {
            get {
                return ResourceManager.GetString("LogViewerForm_HeaderDescription", resourceCulture);
            }
        }
        
        public static string LogViewerForm_String_Text_Logeintraege {
            get {
                return ResourceManager.GetString("LogViewerForm_String_Text_Logeintraege", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Button_Transaktionen_suchen {
            get {
                return ResourceManager.GetString("MollieAccountForm_Button_Transaktionen_suchen", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Button_ZugangTesten {
            get {
                return ResourceManager.GetString("MollieAccountForm_Button_ZugangTesten", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_ComboBox_Access_Token_im_Klartext_anzeigen {
            get {
                return ResourceManager.GetString("MollieAccountForm_ComboBox_Access_Token_im_Klartext_anzeigen", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_ComboBox_Erweitertes_Logging {
            get {
                return ResourceManager.GetString("MollieAccountForm_ComboBox_Erweitertes_Logging", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_ComboBox_Testumgebung {
            get {
                return ResourceManager.GetString("MollieAccountForm_ComboBox_Testumgebung", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_ComboBox_ZugangsdatenImTresorSpeichern {
            get {
                return ResourceManager.GetString("MollieAccountForm_ComboBox_ZugangsdatenImTresorSpeichern", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Header_Description {
            get {
                return ResourceManager.GetString("MollieAccountForm_Header_Description", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Header_HelpText {
            get {
                return ResourceManager.GetString("MollieAccountForm_Header_HelpText", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Header_HelpUrl {
            get {
                return ResourceManager.GetString("MollieAccountForm_Header_HelpUrl", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Label_AccessToken {
            get {
                return ResourceManager.GetString("MollieAccountForm_Label_AccessToken", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Label_Aktionen {
            get {
                return ResourceManager.GetString("MollieAccountForm_Label_Aktionen", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Label_Allgemein {
            get {
                return ResourceManager.GetString("MollieAccountForm_Label_Allgemein", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Label_Erweitertes_Logging {
            get {
                return ResourceManager.GetString("MollieAccountForm_Label_Erweitertes_Logging", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Label_Kontobeschreibung {
            get {
                return ResourceManager.GetString("MollieAccountForm_Label_Kontobeschreibung", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Label_Kontobezeichnung {
            get {
                return ResourceManager.GetString("MollieAccountForm_Label_Kontobezeichnung", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Label_Kontoname {
            get {
                return ResourceManager.GetString("MollieAccountForm_Label_Kontoname", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Label_Testumgebung {
            get {
                return ResourceManager.GetString("MollieAccountForm_Label_Testumgebung", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_Label_Zugangsdaten {
            get {
                return ResourceManager.GetString("MollieAccountForm_Label_Zugangsdaten", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_MessageBox_Content_Credentials_In_SecureVault {
            get {
                return ResourceManager.GetString("MollieAccountForm_MessageBox_Content_Credentials_In_SecureVault", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_MessageBox_Content_Remove_Credentials_From_SecureVault {
            get {
                return ResourceManager.GetString("MollieAccountForm_MessageBox_Content_Remove_Credentials_From_SecureVault", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_MessageBox_SandboxActivation {
            get {
                return ResourceManager.GetString("MollieAccountForm_MessageBox_SandboxActivation", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_MessageBox_Title_Credentials_In_SecureVault {
            get {
                return ResourceManager.GetString("MollieAccountForm_MessageBox_Title_Credentials_In_SecureVault", resourceCulture);
            }
        }
        
        public static string MollieAccountForm_MessageBox_Title_Remove_Credentials_From_SecureVault {
            get {
                return ResourceManager.GetString("MollieAccountForm_MessageBox_Title_Remove_Credentials_From_SecureVault", resourceCulture);
            }
        }
    }
}
