#pragma warning disable 1591

namespace melveFen.Forms.Zahlungsabgleich.Resources {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class ZahlungResources {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestätigung... ähnelt.
        /// </summary>
        public static string SepaNonBookedTransactionManager_Run_MatchPendingFromIncoming_MultipleResults {
            get {
                return ResourceManager.GetString("SepaNonBookedTransactionManager_Run_MatchPendingFromIncoming_MultipleResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Eingang konnte anhand der Transaktions-ID und des Verwendungszwecks... ähnelt.
        /// </summary>
        public static string SepaNonBookedTransactionManager_Run_MatchPendingFromIncoming_Success {
            get {
                return ResourceManager.GetString("SepaNonBookedTransactionManager_Run_MatchPendingFromIncoming_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Verwendungszwecke des vormerkten Eingangs und der Bestätigungsnachricht... ähnelt.
        /// </summary>
        public static string SepaNonBookedTransactionManager_Run_Mismatch {
            get {
                return ResourceManager.GetString("SepaNonBookedTransactionManager_Run_Mismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Eingang konnte anhand des Verwendungszwecks nicht eindeutig zugeordnet werden... ähnelt.
        /// </summary>
        public static string SepaNonBookedTransactionManager_Run_MultipleResults {
            get {
                return ResourceManager.GetString("SepaNonBookedTransactionManager_Run_MultipleResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnte kein Spiegeleingang anhand des Verwendungszwecks und der Transaktions-ID ermittelt werden ähnelt.
        /// </summary>
        public static string SepaNonBookedTransactionManager_Run_NotFound {
            get {
                return ResourceManager.GetString("SepaNonBookedTransactionManager_Run_NotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeitung wurde gestartet ähnelt.
        /// </summary>
        public static string SepaNonBookedTransactionManager_Run_Starting {
            get {
                return ResourceManager.GetString("SepaNonBookedTransactionManager_Run_Starting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeitung wurde abgeschlossen ähnelt.
        /// </summary>
        public static string SepaNonBookedTransactionManager_Run_Success {
            get {
                return ResourceManager.GetString("SepaNonBookedTransactionManager_Run_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BIC &apos;{0}&apos; ungültig: {1} ähnelt.
        /// </summary>
        public static string SepaStringExtensions_ParseBIC__0_BIC_ungültig____1__ {
            get {
                return ResourceManager.GetString("SepaStringExtensions_ParseBIC__0_BIC_ungültig____1__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BIC &apos;{0}&apos; ungültig: {1} ähnelt.
        /// </summary>
        public static string SepaStringExtensions_ParseBICOrDefault__0_BIC_ungültig____1__ {
            get {
                return ResourceManager.GetString("SepaStringExtensions_ParseBICOrDefault__0_BIC_ungültig____1__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IBAN &apos;{0}&apos; ungültig: {1} ähnelt.
        /// </summary>
        public static string SepaStringExtensions_ParseIBAN__0_IBAN_ungültig____1__ {
            get {
                return ResourceManager.GetString("SepaStringExtensions_ParseIBAN__0_IBAN_ungültig____1__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Informational (Buchungstyp wird nicht unterstützt) ähnelt.
        /// </summary>
        public static string SepaTools_GetBookingType__Informational__Buchungstyp_wird_nicht_unterstützt_ {
            get {
                return ResourceManager.GetString("SepaTools_GetBookingType__Informational__Buchungstyp_wird_nicht_unterstützt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz enthält keinen Typ ähnelt.
        /// </summary>
        public static string SepaTools_GetBookingType_Umsatz_enthält_keinen_Buchungstyp_ {
            get {
                return ResourceManager.GetString("SepaTools_GetBookingType_Umsatz_enthält_keinen_Buchungstyp_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannter SepaStatementEntryStatus: {0} ähnelt.
        /// </summary>
        public static string SepaTools_GetBookingType_Unbekannter_SepaStatementEntryStatus____0__ {
            get {
                return ResourceManager.GetString("SepaTools_GetBookingType_Unbekannter_SepaStatementEntryStatus____0__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontoauszüge verarbeitet: {0}, Umsätze importiert: {1}, Umsätze ignoriert: {2} ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_Kontoauszüge_verarbeitet___0___Umsätze_importiert___1___Umsätze_ignoriert___2__ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_Kontoauszüge_verarbeitet___0___Umsätze_importiert___1___Umsätze_ignoriert___2__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NEUER UMSATZ: {0}, {1}, {2} {3}, {4}, {5} {6}, {7}, {8} ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_Neuer_Umsatz___0___1____2_____3_____4_____5_____6_____7_____8_ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_Neuer_Umsatz___0___1____2_____3_____4_____5_____6_____7_____8_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parse Eintrag: {0} mit: {1} Transaktionsdetails ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_Parse_Eintrag___0__mit__1__Transaktionsdetails_ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_Parse_Eintrag___0__mit__1__Transaktionsdetails_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parse Kontoauszug: {0} mit: {1} Einträgen ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_Parse_Kontoauszug___0__mit__1__Einträgen_ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_Parse_Kontoauszug___0__mit__1__Einträgen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SEPA-Nachricht enthält: {0} Kontoauszüge ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_SEPA_Nachricht_enthält__0__Kontoauszüge_ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_SEPA_Nachricht_enthält__0__Kontoauszüge_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz: {0}, {1}: Kontonummer/IBAN des Zahlungssenders fehlt ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_Umsatz___0___1___Kontonummer_IBAN_des_Zahlungssenders_fehlt_ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_Umsatz___0___1___Kontonummer_IBAN_des_Zahlungssenders_fehlt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz: {0}, {1}: Kontoinhaber fehlt ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_Umsatz___0___1___Name_des_Zahlungssenders_fehlt_ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_Umsatz___0___1___Name_des_Zahlungssenders_fehlt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz: {0} {1} ignoriert: Buchungsdatum fehlt. ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_Umsatz___0___1__ignoriert__Buchungsdatum_fehlt_ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_Umsatz___0___1__ignoriert__Buchungsdatum_fehlt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz: {0} {1} ignoriert: Verwendungszweck fehlt. ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_Umsatz___0___1__ignoriert__Verwendungszweck_fehlt_ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_Umsatz___0___1__ignoriert__Verwendungszweck_fehlt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz: {0} {1} ignoriert: Währungsangabe fehlt. ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_Umsatz___0___1__ignoriert__Währungsangabe_fehlt_ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_Umsatz___0___1__ignoriert__Währungsangabe_fehlt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz: {0} ignoriert: Transaktionsdetails fehlen. ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_Umsatz___0__ignoriert__Transaktionsdetails_fehlen_ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_Umsatz___0__ignoriert__Transaktionsdetails_fehlen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorgemerkter Umsatz: {0} wird ignoriert, aufgrund der Kontoeinstellung ähnelt.
        /// </summary>
        public static string SepaTools_GetUmsätzeFromCamt_Vorgemerkter_Umsatz___0__wird_ignoriert_aufgrund_der_Kontoeinstellung_ {
            get {
                return ResourceManager.GetString("SepaTools_GetUmsätzeFromCamt_Vorgemerkter_Umsatz___0__wird_ignoriert_aufgrund_der_Kontoeinstellung_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannter XML SepaMessageTyp: {0} ähnelt.
        /// </summary>
        public static string SepaTools_ThrowIfNotBankToCustomerMessage_Unbekannter_XML_SepaMessageTyp__0_ {
            get {
                return ResourceManager.GetString("SepaTools_ThrowIfNotBankToCustomerMessage_Unbekannter_XML_SepaMessageTyp__0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die XML SepaMessageTyp: {0} wird nicht unterstützt ähnelt.
        /// </summary>
        public static string SepaTools_ThrowIfNotBankToCustomerMessage_XML_SepaMessageTyp___0___wird_nicht_unterstützt_ {
            get {
                return ResourceManager.GetString("SepaTools_ThrowIfNotBankToCustomerMessage_XML_SepaMessageTyp___0___wird_nicht_unterst" +
                        "ützt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schlüsselreferenz fehlt ähnelt.
        /// </summary>
        public static string SwiftStatementLineConverter_IsValid_MissingCurrency {
            get {
                return ResourceManager.GetString("SwiftStatementLineConverter_IsValid_MissingCurrency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwendungszweck fehlt ähnelt.
        /// </summary>
        public static string SwiftStatementLineConverter_IsValid_MissingPurpose {
            get {
                return ResourceManager.GetString("SwiftStatementLineConverter_IsValid_MissingPurpose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Umsatz: {0} {1} {2} {3} {4} {5} {6} ähnelt.
        /// </summary>
        public static string SwiftStatementParser_ErstelleUmsatz_Neuer_Umsatz___0_____1_____2_____3_____4_____5_____6_ {
            get {
                return ResourceManager.GetString("SwiftStatementParser_ErstelleUmsatz_Neuer_Umsatz___0_____1_____2_____3_____4_____5_____6_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lastschrift ähnelt.
        /// </summary>
        public static string SwiftStatementParser_IsLastschrift_LASTSCHRIFT {
            get {
                return ResourceManager.GetString("SwiftStatementParser_IsLastschrift_LASTSCHRIFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorgemerkte Buchung über {0}C konnte nicht verarbeitet werden - kein Verwendungszweck und kein Sender angegeben ähnelt.
        /// </summary>
        public static string SwiftStatementParser_ReadUmsaetzeMT942_Vorgemerkte_Buchung_über__0_C__konnte_nicht_verarbeitet_werden___kein_Verwendungszweck_und_kein_Sender_angegeben {
            get {
                return ResourceManager.GetString("SwiftStatementParser_ReadUmsaetzeMT942_Vorgemerkte_Buchung_über__0_C__konnte_nicht_verarb" +
                        "eitet_werden___kein_Verwendungszweck_und_kein_Sender_angegeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorgemerkte Buchung über {0}C (Zeile SWIFT-Referenz: {1:yyMMdd}, Betrag: {2}, Glaubiger-Name: {3}) konnte nicht verarbeitet werden - keine Währung angegeben ähnelt.
        /// </summary>
        public static string SwiftStatementParser_ReadUmsaetzeMT942_Vorgemerkte_Buchung_über__0_C__konnte_nicht_verarbeitet_werden___keine_Währung_angegeben {
            get {
                return ResourceManager.GetString("SwiftStatementParser_ReadUmsaetzeMT942_Vorgemerkte_Buchung_über__0_C__konnte_nicht_verarb" +
                        "eitet_werden___keine_Währung_angegeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist nicht ausreichend ähnelt.
        /// </summary>
        public static string UmsatzdetailsDataSource_RefreshStatus__0__ist_nicht_ausreichend_ {
            get {
                return ResourceManager.GetString("UmsatzdetailsDataSource_RefreshStatus__0__ist_nicht_ausreichend_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist nicht vollständig zugewiesen ähnelt.
        /// </summary>
        public static string UmsatzdetailsDataSource_RefreshStatus__0__ist_nicht_vollständig_zugewiesen_ {
            get {
                return ResourceManager.GetString("UmsatzdetailsDataSource_RefreshStatus__0__ist_nicht_vollständig_zugewiesen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist nicht zugewiesen ähnelt.
        /// </summary>
        public static string UmsatzdetailsDataSource_RefreshStatus__0__ist_nicht_zugewiesen_ {
            get {
                return ResourceManager.GetString("UmsatzdetailsDataSource_RefreshStatus__0__ist_nicht_zugewiesen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist vollständig zugewiesen ähnelt.
        /// </summary>
        public static string UmsatzdetailsDataSource_RefreshStatus__0__ist_vollständig_zugewiesen_ {
            get {
                return ResourceManager.GetString("UmsatzdetailsDataSource_RefreshStatus__0__ist_vollständig_zugewiesen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} passt nicht zum zugewiesenem Betrag ähnelt.
        /// </summary>
        public static string UmsatzdetailsDataSource_RefreshStatus__0__passt_nicht_zum_zugewiesenem_Betrag {
            get {
                return ResourceManager.GetString("UmsatzdetailsDataSource_RefreshStatus__0__passt_nicht_zum_zugewiesenem_Betrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsausgang ähnelt.
        /// </summary>
        public static string UmsatzdetailsDataSource_RefreshStatus_Zahlungsausgang {
            get {
                return ResourceManager.GetString("UmsatzdetailsDataSource_RefreshStatus_Zahlungsausgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungseingang ähnelt.
        /// </summary>
        public static string UmsatzdetailsDataSource_RefreshStatus_Zahlungseingang {
            get {
                return ResourceManager.GetString("UmsatzdetailsDataSource_RefreshStatus_Zahlungseingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string UmsatzdetailsForm_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("UmsatzdetailsForm_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string UmsatzdetailsForm_Button_Footer_Speichern {
            get {
                return ResourceManager.GetString("UmsatzdetailsForm_Button_Footer_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsdetails ähnelt.
        /// </summary>
        public static string UmsatzdetailsForm_Dialog_Header_Zahlungsdetails {
            get {
                return ResourceManager.GetString("UmsatzdetailsForm_Dialog_Header_Zahlungsdetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugewiesene Rechnung ähnelt.
        /// </summary>
        public static string UmsatzdetailsForm_GroupBox_Zugewiesene_Rechnung {
            get {
                return ResourceManager.GetString("UmsatzdetailsForm_GroupBox_Zugewiesene_Rechnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie können manuell einen Zahlungsausgleich anlegen, indem Sie eine oder mehrere Rechnungen zuweisen ähnelt.
        /// </summary>
        public static string UmsatzdetailsForm_Header_HelpText {
            get {
                return ResourceManager.GetString("UmsatzdetailsForm_Header_HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsdetails ähnelt.
        /// </summary>
        public static string UmsatzdetailsForm_Header_Zahlungsdetails {
            get {
                return ResourceManager.GetString("UmsatzdetailsForm_Header_Zahlungsdetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlung ähnelt.
        /// </summary>
        public static string UmsatzdetailsForm_String_Text_Zahlung {
            get {
                return ResourceManager.GetString("UmsatzdetailsForm_String_Text_Zahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsempfänger/Zahlungsabsender ähnelt.
        /// </summary>
        public static string UmsatzdetailsForm_String_Zahlungsdetails_Konto {
            get {
                return ResourceManager.GetString("UmsatzdetailsForm_String_Zahlungsdetails_Konto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar (Intern) ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_GroupBox_Kommentar_Intern {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_GroupBox_Kommentar_Intern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwendungszweck / Referenznummer ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_GroupBox_Verwendungszweck_Referenznummer {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_GroupBox_Verwendungszweck_Referenznummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlung ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_GroupBox_Zahlung {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_GroupBox_Zahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betrag ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_Label_Betrag {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_Label_Betrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingangsdatum ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_Label_Eingangsdatum {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_Label_Eingangsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontonummer / IBAN ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_Label_Kontonummer_IBAN {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_Label_Kontonummer_IBAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontozusatz / BIC ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_Label_Kontozusatz_BIC {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_Label_Kontozusatz_BIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht zugewiesener Betrag ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_Label_Nicht_Zugewiesender_Betrag {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_Label_Nicht_Zugewiesender_Betrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sender / Zahlung ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_Label_Sender_Zahlung {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_Label_Sender_Zahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betrag {0} ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_TextBox_Betrag {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_TextBox_Betrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Buchungsdatum {0} ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_TextBox_Buchungsdatum {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_TextBox_Buchungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht zugewiesen ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_TextBox_Nicht_Zugewiesen {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_TextBox_Nicht_Zugewiesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ähnelt.
        /// </summary>
        public static string UmsatzdetailsUmsatzControl_TextBox_Umsatz_Name {
            get {
                return ResourceManager.GetString("UmsatzdetailsUmsatzControl_TextBox_Umsatz_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag ähnelt.
        /// </summary>
        public static string UmsatzdetailsZuordnungControl_Button_Auftrag {
            get {
                return ResourceManager.GetString("UmsatzdetailsZuordnungControl_Button_Auftrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string UmsatzdetailsZuordnungControl_Button_Loeschen {
            get {
                return ResourceManager.GetString("UmsatzdetailsZuordnungControl_Button_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnung ähnelt.
        /// </summary>
        public static string UmsatzdetailsZuordnungControl_Button_Rechnung {
            get {
                return ResourceManager.GetString("UmsatzdetailsZuordnungControl_Button_Rechnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisen ähnelt.
        /// </summary>
        public static string UmsatzdetailsZuordnungControl_Button_Zuweisen {
            get {
                return ResourceManager.GetString("UmsatzdetailsZuordnungControl_Button_Zuweisen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Zuordnung für diesen Umsatzposten ähnelt.
        /// </summary>
        public static string UmsatzdetailsZuordnungControl_ListView_Empty_Keine {
            get {
                return ResourceManager.GetString("UmsatzdetailsZuordnungControl_ListView_Empty_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rückbuchung ähnelt.
        /// </summary>
        public static string UmsatzdetailsZuordnungControl_SplitButton_Rueckbuchung {
            get {
                return ResourceManager.GetString("UmsatzdetailsZuordnungControl_SplitButton_Rueckbuchung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Restbetrag {0} ähnelt.
        /// </summary>
        public static string UmsatzdetailsZuordnungControl_ToolStrip_Restbetrag {
            get {
                return ResourceManager.GetString("UmsatzdetailsZuordnungControl_ToolStrip_Restbetrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die zugewiesene Rechnung ist storniert. Es kann keine Rückbuchung mit dem Restbetrag angelegt werden. ähnelt.
        /// </summary>
        public static string UmsatzdetailsZuordnungControl_ToolStrip_Storniert {
            get {
                return ResourceManager.GetString("UmsatzdetailsZuordnungControl_ToolStrip_Storniert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maschinell zugewiesen ähnelt.
        /// </summary>
        public static string UmsatzdetailsZuordnungItem_Status_Automatisch_zugewiesen {
            get {
                return ResourceManager.GetString("UmsatzdetailsZuordnungItem_Status_Automatisch_zugewiesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maschinell zugewiesen (nachbearbeitet) ähnelt.
        /// </summary>
        public static string UmsatzdetailsZuordnungItem_Status_Automatisch_zugewiesen__nachbearbeitet_ {
            get {
                return ResourceManager.GetString("UmsatzdetailsZuordnungItem_Status_Automatisch_zugewiesen__nachbearbeitet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manuell zugewiesen ähnelt.
        /// </summary>
        public static string UmsatzdetailsZuordnungItem_Status_Manuell_zugewiesen {
            get {
                return ResourceManager.GetString("UmsatzdetailsZuordnungItem_Status_Manuell_zugewiesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betrag bis ({0}) ist kleiner als Betrag von ({1}). ähnelt.
        /// </summary>
        public static string UmsatzFilterControl_BetragBis__Betrag_bis__ist_kleiner_als__Betrag_von__ {
            get {
                return ResourceManager.GetString("UmsatzFilterControl_BetragBis__Betrag_bis__ist_kleiner_als__Betrag_von__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige Einschränkung ähnelt.
        /// </summary>
        public static string UmsatzFilterControl_BetragBis_Ungültige_Einschränkung {
            get {
                return ResourceManager.GetString("UmsatzFilterControl_BetragBis_Ungültige_Einschränkung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betrag von ({0}) ist größer als Betrag bis ({1}). ähnelt.
        /// </summary>
        public static string UmsatzFilterControl_BetragVon__Betrag_von__ist_größer_als__Betrag_bis__ {
            get {
                return ResourceManager.GetString("UmsatzFilterControl_BetragVon__Betrag_von__ist_größer_als__Betrag_bis__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige Einschränkung ähnelt.
        /// </summary>
        public static string UmsatzFilterControl_BetragVon_Ungültige_Einschränkung {
            get {
                return ResourceManager.GetString("UmsatzFilterControl_BetragVon_Ungültige_Einschränkung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgleich starten ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_Button_Abgleich_Starten {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_Button_Abgleich_Starten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisch Zuweisen ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_Button_Automatisch_Zuweisen {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_Button_Automatisch_Zuweisen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontobewegung ausblenden ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_Button_Kontobewegung_Ausblenden {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_Button_Kontobewegung_Ausblenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontobewegung einblenden ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_Button_Kontobewegung_Einblenden {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_Button_Kontobewegung_Einblenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungslog ansehen ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_Button_Log_Ansehen {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_Button_Log_Ansehen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manuell Zuweisen ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_Button_Manuell_Zuweisen {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_Button_Manuell_Zuweisen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rückbuchung (Restbetrag) ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_Button_Rueckbuchung_Restbetrag {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_Button_Rueckbuchung_Restbetrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_Label_Status {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_Label_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Umsatzeinträge vorhanden ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ListView_EmptyListMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Zugriff auf die Zahlungen ist nicht erlaubt. ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ListView_Keine_Rechte {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ListView_Keine_Rechte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AbgleichStarten ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ToolStrip_Abgleich_Starten {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ToolStrip_Abgleich_Starten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AutomatischZuweisen ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ToolStrip_Automatisch_Zuweisen {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ToolStrip_Automatisch_Zuweisen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KontobewegungAusblenden ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ToolStrip_Kontobewegung_Ausblenden {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ToolStrip_Kontobewegung_Ausblenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KontobewegungEinblenden ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ToolStrip_Kontobewegung_Einblenden {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ToolStrip_Kontobewegung_Einblenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZahlungslogAnsehen ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ToolStrip_Log_Ansehen {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ToolStrip_Log_Ansehen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ManuellZuweisen ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ToolStrip_Manuell_Zuweisen {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ToolStrip_Manuell_Zuweisen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rueckbuchung ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ToolStrip_Rueckbuchung_Restbetrag {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ToolStrip_Rueckbuchung_Restbetrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sichtbarkeit ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ToolStrip_Sichtbarkeit {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ToolStrip_Sichtbarkeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sichtbarkeit der Zahlungen nicht möglich ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ToolStrip_Zahlungen_Nicht_Sichtbar {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ToolStrip_Zahlungen_Nicht_Sichtbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf die sichtbaren Zahlungen einschränken ähnelt.
        /// </summary>
        public static string UmsatzlisteControl_ToolStrip_Zahlungen_Sichtbar_Nutzen {
            get {
                return ResourceManager.GetString("UmsatzlisteControl_ToolStrip_Zahlungen_Sichtbar_Nutzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SEPA-Lastschrift ähnelt.
        /// </summary>
        public static string UmsatzTransactionIdPerfectMatchRule_ApplyToScoring_SEPA_Lastschrift {
            get {
                return ResourceManager.GetString("UmsatzTransactionIdPerfectMatchRule_ApplyToScoring_SEPA_Lastschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll/Haben (vorgemerkt) ähnelt.
        /// </summary>
        public static string UmsatzViewModel_SollHaben___vorgemerkt {
            get {
                return ResourceManager.GetString("UmsatzViewModel_SollHaben___vorgemerkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll ähnelt.
        /// </summary>
        public static string UmsatzViewModel_SollHaben_Ausgang {
            get {
                return ResourceManager.GetString("UmsatzViewModel_SollHaben_Ausgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Haben ähnelt.
        /// </summary>
        public static string UmsatzViewModel_SollHaben_Eingang {
            get {
                return ResourceManager.GetString("UmsatzViewModel_SollHaben_Eingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Zahlungseingang ist nicht ausreichend. ähnelt.
        /// </summary>
        public static string UmsatzViewModel_Status_Zahlungseingang_ist_nicht_ausreichend_ {
            get {
                return ResourceManager.GetString("UmsatzViewModel_Status_Zahlungseingang_ist_nicht_ausreichend_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Zahlungseingang ist nicht vollständig zugewiesen ähnelt.
        /// </summary>
        public static string UmsatzViewModel_Status_Zahlungseingang_ist_nicht_vollständig_zugewiesen {
            get {
                return ResourceManager.GetString("UmsatzViewModel_Status_Zahlungseingang_ist_nicht_vollständig_zugewiesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Zahlungseingang ist nicht zugewiesen ähnelt.
        /// </summary>
        public static string UmsatzViewModel_Status_Zahlungseingang_ist_nicht_zugewiesen {
            get {
                return ResourceManager.GetString("UmsatzViewModel_Status_Zahlungseingang_ist_nicht_zugewiesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Zahlungseingang ist vollständig zugewiesen ähnelt.
        /// </summary>
        public static string UmsatzViewModel_Status_Zahlungseingang_ist_vollständig_zugewiesen {
            get {
                return ResourceManager.GetString("UmsatzViewModel_Status_Zahlungseingang_ist_vollständig_zugewiesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll/Haben (vorgemerkt) ähnelt.
        /// </summary>
        public static string UmsatzvorschauViewModel_SollHaben___vorgemerkt {
            get {
                return ResourceManager.GetString("UmsatzvorschauViewModel_SollHaben___vorgemerkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll ähnelt.
        /// </summary>
        public static string UmsatzvorschauViewModel_SollHaben_Ausgang {
            get {
                return ResourceManager.GetString("UmsatzvorschauViewModel_SollHaben_Ausgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Haben ähnelt.
        /// </summary>
        public static string UmsatzvorschauViewModel_SollHaben_Eingang {
            get {
                return ResourceManager.GetString("UmsatzvorschauViewModel_SollHaben_Eingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschläge, basierend auf Rechnungen ähnelt.
        /// </summary>
        public static string UmsatzzuordnungControl_Label_Vorschlaege {
            get {
                return ResourceManager.GetString("UmsatzzuordnungControl_Label_Vorschlaege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Zuordnung für diesen Umsatzposten ähnelt.
        /// </summary>
        public static string UmsatzzuordnungControl_ListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("UmsatzzuordnungControl_ListView_EmptyListMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mögliche Zuordnungsgruppen für Umsatz: {0} ähnelt.
        /// </summary>
        public static string UmsatzzuordnungEngine_DumpUmsatzPostenScorings_Mögliche_Zuordnungsgruppen_für_Umsatz___0_ {
            get {
                return ResourceManager.GetString("UmsatzzuordnungEngine_DumpUmsatzPostenScorings_Mögliche_Zuordnungsgruppen_für_Umsatz___0" +
                        "_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz-Posten-Scorings werden ermittelt ähnelt.
        /// </summary>
        public static string UmsatzzuordnungEngine_GetScorings_Umsatz_Posten_Scorings_werden_ermittelt {
            get {
                return ResourceManager.GetString("UmsatzzuordnungEngine_GetScorings_Umsatz_Posten_Scorings_werden_ermittelt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz-Posten-Scorings sind ermittelt worden ähnelt.
        /// </summary>
        public static string UmsatzzuordnungEngine_GetScorings_Umsatz_Posten_Scorings_wurden_ermittelt {
            get {
                return ResourceManager.GetString("UmsatzzuordnungEngine_GetScorings_Umsatz_Posten_Scorings_wurden_ermittelt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswertung gestartet ähnelt.
        /// </summary>
        public static string UmsatzzuordnungEngine_Run_Auswertung_gestartet {
            get {
                return ResourceManager.GetString("UmsatzzuordnungEngine_Run_Auswertung_gestartet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 	Der Posten kann von zwei Umsätzen bedient werden - alle Matchings vom Posten werden entfernt und ignoriert. ähnelt.
        /// </summary>
        public static string UmsatzzuordnungEngine_UmsatzZuordnung____Der_Posten_kann_von_zwei_Umsätzen_bedient_werden___alle_Matchings_vom_Posten_werden_entfernt_und_ignoriert {
            get {
                return ResourceManager.GetString("UmsatzzuordnungEngine_UmsatzZuordnung____Der_Posten_kann_von_zwei_Umsätzen_bedient_werden" +
                        "___alle_Matchings_vom_Posten_werden_entfernt_und_ignoriert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 	Der Umsatz kann mehreren Posten zugeordnet werden - alle Matchings vom Umsatz werden entfernt und ignoriert. ähnelt.
        /// </summary>
        public static string UmsatzzuordnungEngine_UmsatzZuordnung____Der_Umsatz_kann_mehreren_Posten_zugeordnet_werden___alle_Matchings_vom_Umsatz_werden_entfernt_und_ignoriert {
            get {
                return ResourceManager.GetString("UmsatzzuordnungEngine_UmsatzZuordnung____Der_Umsatz_kann_mehreren_Posten_zugeordnet_werde" +
                        "n___alle_Matchings_vom_Umsatz_werden_entfernt_und_ignoriert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 	Der Umsatz kann mehreren Posten zugeordnet werden - Kunde stimmt überein ähnelt.
        /// </summary>
        public static string UmsatzzuordnungEngine_UmsatzZuordnung____Der_Umsatz_kann_mehreren_Posten_zugeordnet_werden___Kunde_stimmt_überein {
            get {
                return ResourceManager.GetString("UmsatzzuordnungEngine_UmsatzZuordnung____Der_Umsatz_kann_mehreren_Posten_zugeordnet_werde" +
                        "n___Kunde_stimmt_überein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 	Der Umsatz kann mehreren Posten zugeordnet werden - Summe stimmt überein, Mehrfachzuweisung wird durchgeführt ähnelt.
        /// </summary>
        public static string UmsatzzuordnungEngine_UmsatzZuordnung____Der_Umsatz_kann_mehreren_Posten_zugeordnet_werden___Summe_stimmt_überein__Mehrfachzuweisung_wird_durchgeführt {
            get {
                return ResourceManager.GetString("UmsatzzuordnungEngine_UmsatzZuordnung____Der_Umsatz_kann_mehreren_Posten_zugeordnet_werde" +
                        "n___Summe_stimmt_überein__Mehrfachzuweisung_wird_durchgeführt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 	Kein weiterer Kandidat gefunden ähnelt.
        /// </summary>
        public static string UmsatzzuordnungEngine_UmsatzZuordnung____Kein_weiterer_Kandidat_gefunden {
            get {
                return ResourceManager.GetString("UmsatzzuordnungEngine_UmsatzZuordnung____Kein_weiterer_Kandidat_gefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 	Zuordnung anwenden ähnelt.
        /// </summary>
        public static string UmsatzzuordnungEngine_UmsatzZuordnung____Zuordnung_anwenden {
            get {
                return ResourceManager.GetString("UmsatzzuordnungEngine_UmsatzZuordnung____Zuordnung_anwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächster Kandidat: { ähnelt.
        /// </summary>
        public static string UmsatzzuordnungEngine_UmsatzZuordnung_Nächster_Kandidat_ {
            get {
                return ResourceManager.GetString("UmsatzzuordnungEngine_UmsatzZuordnung_Nächster_Kandidat_", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
