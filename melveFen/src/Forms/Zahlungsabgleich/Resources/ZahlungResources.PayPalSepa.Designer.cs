namespace melveFen.Forms.Zahlungsabgleich.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class ZahlungResources {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktivierung der Sandbox-Nutzung ähnelt.
        /// </summary>
        public static string MollieAccountForm_MessageBox_Title_SandboxActivation {
            get {
                return ResourceManager.GetString("MollieAccountForm_MessageBox_Title_SandboxActivation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontoeinstellungen ähnelt.
        /// </summary>
        public static string MollieAccountForm_TabPage_Kontoeinstellungen {
            get {
                return ResourceManager.GetString("MollieAccountForm_TabPage_Kontoeinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Problemanalyse ähnelt.
        /// </summary>
        public static string MollieAccountForm_TabPage_Problemanalyse {
            get {
                return ResourceManager.GetString("MollieAccountForm_TabPage_Problemanalyse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mollie-Konto anbinden ähnelt.
        /// </summary>
        public static string MollieAccountForm_Title_Creation {
            get {
                return ResourceManager.GetString("MollieAccountForm_Title_Creation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Konto ähnelt.
        /// </summary>
        public static string MollieAccountSettings_New_Account {
            get {
                return ResourceManager.GetString("MollieAccountSettings_New_Account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Mollie-Konto anzeigen ähnelt.
        /// </summary>
        public static string MollieAcountForm_Title_Edit {
            get {
                return ResourceManager.GetString("MollieAcountForm_Title_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Zugangsdaten vorhanden. ähnelt.
        /// </summary>
        public static string MollieCredentialsController_Message_NoCredentialsInSecureVault_Text {
            get {
                return ResourceManager.GetString("MollieCredentialsController_Message_NoCredentialsInSecureVault_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Mollie Client ähnelt.
        /// </summary>
        public static string MollieCredentialsController_Message_NoCredentialsInSecureVault_Title {
            get {
                return ResourceManager.GetString("MollieCredentialsController_Message_NoCredentialsInSecureVault_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stornobuchungen von Mollie abfragen... ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_GetChargebacks {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_GetChargebacks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Stornobuchungen verzeichnet. ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_GetChargebacks_EmptyResult {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_GetChargebacks_EmptyResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stornobuchungen von Mollie abgefragt ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_GetChargebacks_Success {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_GetChargebacks_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GetLastTransaction... ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_GetLastTransaction {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_GetLastTransaction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungen von Mollie abfragen... ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_GetPayments {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_GetPayments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Zahlungen verzeichnet. ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_GetPayments_EmptyResult {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_GetPayments_EmptyResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungen von Mollie abgefragt ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_GetPayments_Success {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_GetPayments_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstattungen von Mollie abfragen... ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_GetRefunds {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_GetRefunds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Erstattungen verzeichnet. ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_GetRefunds_EmptyResult {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_GetRefunds_EmptyResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstattungen von Mollie erhalten ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_GetRefunds_Success {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_GetRefunds_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Initialisiere Daten... ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_Initializing {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_Initializing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RefreshPendingTransactions... ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_RefreshPendingTransactions {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_RefreshPendingTransactions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sende die Zahlung an Mollie... ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_SendRefund {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_SendRefund", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlung an Mollie bereits erstattet ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_SendRefund_AlreadyRefunded {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_SendRefund_AlreadyRefunded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstattung wurde an Mollie nicht übermittelt ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_SendRefund_NotSent {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_SendRefund_NotSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstattung an Mollie erfolgreich übermittelt ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_SendRefund_Success {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_SendRefund_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungserstattung von Mollie fehlerhaft ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_SendRefund_UnknownError {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_SendRefund_UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung konnte nicht an Mollie gesendet werden ähnelt.
        /// </summary>
        public static string MollieKonto_Logging_SendTransaction_Error {
            get {
                return ResourceManager.GetString("MollieKonto_Logging_SendTransaction_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültiger Zugriffstoken ähnelt.
        /// </summary>
        public static string MollieTokenValidator_Validation_InvalidAccessTokenLength {
            get {
                return ResourceManager.GetString("MollieTokenValidator_Validation_InvalidAccessTokenLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültiger Zugriffstoken ähnelt.
        /// </summary>
        public static string MollieTokenValidator_Validation_InvalidAccessTokenPrefix {
            get {
                return ResourceManager.GetString("MollieTokenValidator_Validation_InvalidAccessTokenPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültiger Sandbox-Zugriffstoken ähnelt.
        /// </summary>
        public static string MollieTokenValidator_Validation_InvalidSandboxTokenLength {
            get {
                return ResourceManager.GetString("MollieTokenValidator_Validation_InvalidSandboxTokenLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte einen Zugriffstoken eingeben ähnelt.
        /// </summary>
        public static string MollieTokenValidator_Validation_MissingAccessToken {
            get {
                return ResourceManager.GetString("MollieTokenValidator_Validation_MissingAccessToken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sandbox Account ist aktiv ähnelt.
        /// </summary>
        public static string MollieTokenValidator_Validation_NoticeSandboxToken {
            get {
                return ResourceManager.GetString("MollieTokenValidator_Validation_NoticeSandboxToken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Wert muss mindestens &apos;{0}&apos; für das Feld &apos;{1}&apos; betragen. ähnelt.
        /// </summary>
        public static string NumericMinValueValidationAttribute_NumericMinValueValidationAttribute_Der_Wert_muss_mindestens___0___für_das_Feld___1___betragen_ {
            get {
                return ResourceManager.GetString("NumericMinValueValidationAttribute_NumericMinValueValidationAttribute_Der_Wert_muss_mi" +
                        "ndestens___0___für_das_Feld___1___betragen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Problem: Der Zuweisungsbetrag ist 0,0 ähnelt.
        /// </summary>
        public static string OffenerPostenAuftrag_TryApplyZahlung____Problem__Der_Zuweisungsbetrag_ist_0_0 {
            get {
                return ResourceManager.GetString("OffenerPostenAuftrag_TryApplyZahlung____Problem__Der_Zuweisungsbetrag_ist_0_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung anwenden mit Betrag: {0,0:C2} ähnelt.
        /// </summary>
        public static string OffenerPostenAuftrag_TryApplyZahlung____Zuweisung_anwenden_mit_Betrag___0_C2_ {
            get {
                return ResourceManager.GetString("OffenerPostenAuftrag_TryApplyZahlung____Zuweisung_anwenden_mit_Betrag___0_C2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OffenerPostenAuftragZahlung.TryApplyZahlung: // Fehlerhafte Daten bei Umsatzzuweisung auf bestehende Zahlung! ähnelt.
        /// </summary>
        public static string OffenerPostenAuftragZahlung_TryApplyZahlung____Fehlerhafte_Daten_bei_Umsatzzuweisung_auf_bestehende_Zahlung_ {
            get {
                return ResourceManager.GetString("OffenerPostenAuftragZahlung_TryApplyZahlung____Fehlerhafte_Daten_bei_Umsatzzuweisung_" +
                        "auf_bestehende_Zahlung_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung anwenden auf bestehende Zahlung ähnelt.
        /// </summary>
        public static string OffenerPostenAuftragZahlung_TryApplyZahlung____Zuweisung_anwenden_auf_bestehende_Zahlung {
            get {
                return ResourceManager.GetString("OffenerPostenAuftragZahlung_TryApplyZahlung____Zuweisung_anwenden_auf_bestehende_Zahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt durch Zahlungsabgleich ähnelt.
        /// </summary>
        public static string OffenerPostenEbay_ErzeugeBestellungAusCheckout_Erstellt_durch_Zahlungsabgleich {
            get {
                return ResourceManager.GetString("OffenerPostenEbay_ErzeugeBestellungAusCheckout_Erstellt_durch_Zahlungsabgleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CheckOut  : {0}r Transactions : {1}  -  ItemId  : {2}  -  Bestellung {3} ähnelt.
        /// </summary>
        public static string OffenerPostenEbay_ToString_CheckOut__0____Transactions__1____ItemId__2____Bestellung__3_ {
            get {
                return ResourceManager.GetString("OffenerPostenEbay_ToString_CheckOut__0____Transactions__1____ItemId__2____Bestellung__3_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OffenerPostenEbay.TryApplyZahlung: ähnelt.
        /// </summary>
        public static string OffenerPostenEbay_TryApplyZahlung_ {
            get {
                return ResourceManager.GetString("OffenerPostenEbay_TryApplyZahlung_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OffenerPostenEbay.TryApplyZahlung: // eBay Transaktion in Bestellung umwandeln ähnelt.
        /// </summary>
        public static string OffenerPostenEbay_TryApplyZahlung____eBay_Transaktion_in_Bestellung_umwandeln {
            get {
                return ResourceManager.GetString("OffenerPostenEbay_TryApplyZahlung____eBay_Transaktion_in_Bestellung_umwandeln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung anwenden mit Betrag: {0,0:C2} ähnelt.
        /// </summary>
        public static string OffenerPostenEbay_TryApplyZahlung____Zuweisung_anwenden_mit_Betrag___0_C2_ {
            get {
                return ResourceManager.GetString("OffenerPostenEbay_TryApplyZahlung____Zuweisung_anwenden_mit_Betrag___0_C2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OffenerPostenEbay.TryErstelleBestellung: // eBay-Auftrag wurde noch nicht automatisch erstellt, da noch keine 60 Minuten seit Abruf des Umsatzes vergangen sind! Vergangene Minuten seit Umsatzabruf: {0} ähnelt.
        /// </summary>
        public static string OffenerPostenEbay_TryErstelleBestellung____eBay_Auftrag_wurde_noch_nicht_automatisch_erstellt__da_noch_keine_60_Minuten_seit_Abruf_des_Umsatzes_vergangen_sind__Vergangene_Minuten_seit_Umsatzabruf___0_ {
            get {
                return ResourceManager.GetString("OffenerPostenEbay_TryErstelleBestellung____eBay_Auftrag_wurde_noch_nicht_automat" +
                        "isch_erstellt__da_noch_keine_60_Minuten_seit_Abruf_des_Umsatzes_vergangen_sind__" +
                        "Vergangene_Minuten_seit_Umsatzabruf___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Problem: Der offene Betrag der Eingangsrechnung darf nicht positiv sein! ähnelt.
        /// </summary>
        public static string OffenerPostenEingangsrechnung_TryApplyZahlung____Problem__Der_offene_Betrag_der_Eingangsrechnung_darf_nicht_positiv_sein_ {
            get {
                return ResourceManager.GetString("OffenerPostenEingangsrechnung_TryApplyZahlung____Problem__Der_offene_Betrag_der_Ein" +
                        "gangsrechnung_darf_nicht_positiv_sein_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Problem: Der Zuweisungsbetrag ist 0,0 ähnelt.
        /// </summary>
        public static string OffenerPostenEingangsrechnung_TryApplyZahlung____Problem__Der_Zuweisungsbetrag_ist_0_0 {
            get {
                return ResourceManager.GetString("OffenerPostenEingangsrechnung_TryApplyZahlung____Problem__Der_Zuweisungsbetrag_ist_0" +
                        "_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung anwenden mit Betrag: {0,0:C2} ähnelt.
        /// </summary>
        public static string OffenerPostenEingangsrechnung_TryApplyZahlung____Zuweisung_anwenden_mit_Betrag___0_C2_ {
            get {
                return ResourceManager.GetString("OffenerPostenEingangsrechnung_TryApplyZahlung____Zuweisung_anwenden_mit_Betrag___0_C" +
                        "2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OffenerPostenEingangsrechnungZahlung.TryApplyZahlung: // Fehlerhafte Daten bei Umsatzzuweisung auf bestehende Zahlung! ähnelt.
        /// </summary>
        public static string OffenerPostenEingangsrechnungZahlung_TryApplyZahlung____Fehlerhafte_Daten_bei_Umsatzzuweisung_auf_bestehende_Zahlung_ {
            get {
                return ResourceManager.GetString("OffenerPostenEingangsrechnungZahlung_TryApplyZahlung____Fehlerhafte_Daten_bei_Umsa" +
                        "tzzuweisung_auf_bestehende_Zahlung_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung anwenden auf bestehende Zahlung ähnelt.
        /// </summary>
        public static string OffenerPostenEingangsrechnungZahlung_TryApplyZahlung____Zuweisung_anwenden_auf_bestehende_Zahlung {
            get {
                return ResourceManager.GetString("OffenerPostenEingangsrechnungZahlung_TryApplyZahlung____Zuweisung_anwenden_auf_besteh" +
                        "ende_Zahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Problem: Der Zuweisungsbetrag ist 0,0 ähnelt.
        /// </summary>
        public static string OffenerPostenRechnung_TryApplyZahlung____Problem__Der_Zuweisungsbetrag_ist_0_0 {
            get {
                return ResourceManager.GetString("OffenerPostenRechnung_TryApplyZahlung____Problem__Der_Zuweisungsbetrag_ist_0_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung anwenden mit Betrag: {0,0:C2} ähnelt.
        /// </summary>
        public static string OffenerPostenRechnung_TryApplyZahlung____Zuweisung_anwenden_mit_Betrag___0_C2_ {
            get {
                return ResourceManager.GetString("OffenerPostenRechnung_TryApplyZahlung____Zuweisung_anwenden_mit_Betrag___0_C2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OffenerPostenRechnungZahlung.TryApplyZahlung: // Fehlerhafte Daten bei Umsatzzuweisung auf bestehende Zahlung! ähnelt.
        /// </summary>
        public static string OffenerPostenRechnungZahlung_TryApplyZahlung____Fehlerhafte_Daten_bei_Umsatzzuweisung_auf_bestehende_Zahlung_ {
            get {
                return ResourceManager.GetString("OffenerPostenRechnungZahlung_TryApplyZahlung____Fehlerhafte_Daten_bei_Umsatzzuweisung" +
                        "_auf_bestehende_Zahlung_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung anwenden auf bestehende Zahlung ähnelt.
        /// </summary>
        public static string OffenerPostenRechnungZahlung_TryApplyZahlung____Zuweisung_anwenden_auf_bestehende_Zahlung {
            get {
                return ResourceManager.GetString("OffenerPostenRechnungZahlung_TryApplyZahlung____Zuweisung_anwenden_auf_bestehende_Zah" +
                        "lung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte loggen Sie sich in ihren PayPal Account ein und geben Sie die Zugangsdaten an. ähnelt.
        /// </summary>
        public static string PayPalAccountForm_Header_Description {
            get {
                return ResourceManager.GetString("PayPalAccountForm_Header_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Sie benötigen Ihren API-Benutzernamen, API-Passwort und Ihre API-Signatur, die in Ihrem PayPal-Konto zu finden sind. Besuchen Sie https://paypal.com/businessprofile/mytools/apiaccess, loggen Sie sich ein und wählen Sie unter API-Zugang &quot;API-Anmeldedaten verwalten&quot;. In der Seitenleiste klicken Sie auf &quot;Erstellen Sie einen Signatur-API-Zugangsnamen&quot;, notieren Sie sich alle Details ähnelt.
        /// </summary>
        public static string PayPalAccountForm_Header_HelpText {
            get {
                return ResourceManager.GetString("PayPalAccountForm_Header_HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die der Adresse der Hilfeseite ähnelt.
        /// </summary>
        public static string PayPalAccountForm_Header_HelpUrl {
            get {
                return ResourceManager.GetString("PayPalAccountForm_Header_HelpUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PayPal Konto &apos;{0}&apos; ähnelt.
        /// </summary>
        public static string PayPalAccountForm_HeaderTitle_PayPal_Konto__0_ {
            get {
                return ResourceManager.GetString("PayPalAccountForm_HeaderTitle_PayPal_Konto__0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die anbinden ähnelt.
        /// </summary>
        public static string PayPalAccountForm_InitializeTitleAndHeader_anbinden {
            get {
                return ResourceManager.GetString("PayPalAccountForm_InitializeTitleAndHeader_anbinden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bearbeiten ähnelt.
        /// </summary>
        public static string PayPalAccountForm_InitializeTitleAndHeader_bearbeiten {
            get {
                return ResourceManager.GetString("PayPalAccountForm_InitializeTitleAndHeader_bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen zur Anbindung Ihres PayPal Kontos ähnelt.
        /// </summary>
        public static string PayPalAccountForm_InitializeTitleAndHeader_Einstellungen_zur_Anbindung_Ihres_PayPal_Kontos {
            get {
                return ResourceManager.GetString("PayPalAccountForm_InitializeTitleAndHeader_Einstellungen_zur_Anbindung_Ihres_PayPal_" +
                        "Kontos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Webdienst von PayPal konnte nicht erreicht werden oder hat eine fehlerhafte Antwort gesendet. Bitte prüfen Sie die Internetanbindung des PCs, Ihre Firewall-Einstellungen oder probieren Sie es in einigen Minuten erneut. ähnelt.
        /// </summary>
        public static string PayPalClient_CaptureWebException_Der_Webdienst_von_PayPal_konnte_nicht_erreicht_werden_oder_hat_eine_fehlerhafte_Antwort_gesendet__Bitte_prüfen_Sie_die_Internetanbindung_des_PCs__Ihre_Firewall_Einstellungen_oder_probieren_Sie_es_in_einigen_Minuten_erneut {
            get {
                return ResourceManager.GetString("PayPalClient_CaptureWebException_Der_Webdienst_von_PayPal_konnte_nicht_erreicht_werd" +
                        "en_oder_hat_eine_fehlerhafte_Antwort_gesendet__Bitte_prüfen_Sie_die_Internetanb" +
                        "indung_des_PCs__Ihre_Firewall_Einstellungen_oder_probieren_Sie_es_in_einigen_Mi" +
                        "nuten_erneut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim WebRequest zu PayPal. Versuch {1} von 5 // {0} ähnelt.
        /// </summary>
        public static string PayPalClient_CaptureWebException_Fehler_beim_WebRequest_zu_PayPal__Versuch___1_____0_ {
            get {
                return ResourceManager.GetString("PayPalClient_CaptureWebException_Fehler_beim_WebRequest_zu_PayPal__Versuch___1_____0_" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Verbindung zu PayPal. ähnelt.
        /// </summary>
        public static string PayPalClient_CaptureWebException_PayPal_Webseite_konnte_nicht_erreicht_werden {
            get {
                return ResourceManager.GetString("PayPalClient_CaptureWebException_PayPal_Webseite_konnte_nicht_erreicht_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmeldung fehlgeschlagen, bitte Zugangsdaten kontrollieren ähnelt.
        /// </summary>
        public static string PayPalClient_CheckForInvalidPassword_Anmeldung_fehlgeschlagen__bitte_Zugangsdaten_kontrollieren {
            get {
                return ResourceManager.GetString("PayPalClient_CheckForInvalidPassword_Anmeldung_fehlgeschlagen__bitte_Zugangsdaten_kon" +
                        "trollieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _GetTransactionDetails_ {0} ähnelt.
        /// </summary>
        public static string PayPalClient_GetTransactionDetails_ {
            get {
                return ResourceManager.GetString("PayPalClient_GetTransactionDetails_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei GetTransactionDetails von Transaktion {0} // {1} ähnelt.
        /// </summary>
        public static string PayPalClient_GetTransactionDetails_Fehler_bei_GetTransactionDetails_von_Transaktion___0____1_ {
            get {
                return ResourceManager.GetString("PayPalClient_GetTransactionDetails_Fehler_bei_GetTransactionDetails_von_Transaktion__" +
                        "_0____1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GetTransactionDetails von Transaktion {0} übersprungen // negativer Betrag ähnelt.
        /// </summary>
        public static string PayPalClient_GetTransactionDetails_GetTransactionDetails_von_Transaktion___0__übersprungen___negativer_Betrag {
            get {
                return ResourceManager.GetString("PayPalClient_GetTransactionDetails_GetTransactionDetails_von_Transaktion___0__übersp" +
                        "rungen___negativer_Betrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transaktion Details geholt : {0} // InvoiceId : &quot;{1}&quot; // Custom : &quot;{2}&quot; // Memo : &quot;{3}&quot; BuyerId : &quot;{4}&quot; // Payer: &quot;{5}&quot; // PaymentItemNumbers: {6} // PaymentItemNames: {7} ähnelt.
        /// </summary>
        public static string PayPalClient_GetTransactionDetails_Transaktion_Details_geholt____0____InvoiceId___1__Custom___2__Memo___3__BuyerId___4__Payer___5__PaymentItemNumbers___6__PaymentItemNames___7_ {
            get {
                return ResourceManager.GetString("PayPalClient_GetTransactionDetails_Transaktion_Details_geholt____0____InvoiceId___1__" +
                        "Custom___2__Memo___3__BuyerId___4__Payer___5__PaymentItemNumbers___6__PaymentIt" +
                        "emNames___7_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsabgleich // PayPal ähnelt.
        /// </summary>
        public static string PayPalClient_GetTransactionDetails_Zahlungsabgleich_PayPal {
            get {
                return ResourceManager.GetString("PayPalClient_GetTransactionDetails_Zahlungsabgleich_PayPal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Initialisiere Daten ähnelt.
        /// </summary>
        public static string PayPalClient_PayPalClient_Initialisiere_Daten {
            get {
                return ResourceManager.GetString("PayPalClient_PayPalClient_Initialisiere_Daten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // RefundPayment // {0} Sende Zahlung an {1} // {2:F2} ähnelt.
        /// </summary>
        public static string PayPalClient_RefundPayment___0___Sende_Zahlung____1_F2__2_ {
            get {
                return ResourceManager.GetString("PayPalClient_RefundPayment___0___Sende_Zahlung____1_F2__2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // RefundPayment: // Es konnte kein PayPal Währungscode für die Währung {0} gefunden werden. Es wird stattdessen &quot;EUR&quot; gesendet. ähnelt.
        /// </summary>
        public static string PayPalClient_RefundPayment_Es_konnte_kein_PayPal_Währungscode_für_die_Währung___0___gefunden_werden__Es_wird_stattdessen__EUR__gesendet_ {
            get {
                return ResourceManager.GetString("PayPalClient_RefundPayment_Es_konnte_kein_PayPal_Währungscode_für_die_Währung___0___" +
                        "gefunden_werden__Es_wird_stattdessen__EUR__gesendet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // RefundPayment // Senden abgeschlossen ähnelt.
        /// </summary>
        public static string PayPalClient_RefundPayment_Senden_abgeschlossen {
            get {
                return ResourceManager.GetString("PayPalClient_RefundPayment_Senden_abgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichere RefundTransactionID : {0} ähnelt.
        /// </summary>
        public static string PayPalClient_RefundPayment_Speichere_RefundTransactionID____0__ {
            get {
                return ResourceManager.GetString("PayPalClient_RefundPayment_Speichere_RefundTransactionID____0__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // RefundPayment // Zahlung gesendet ähnelt.
        /// </summary>
        public static string PayPalClient_RefundPayment_Zahlung_gesendet {
            get {
                return ResourceManager.GetString("PayPalClient_RefundPayment_Zahlung_gesendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // RefundPayment: Zahlungsausgang fehlerhaft ! ähnelt.
        /// </summary>
        public static string PayPalClient_RefundPayment_Zahlungsausgang_fehlerhaft_ {
            get {
                return ResourceManager.GetString("PayPalClient_RefundPayment_Zahlungsausgang_fehlerhaft_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // RefundPayment // Zugangsdaten setzen ähnelt.
        /// </summary>
        public static string PayPalClient_RefundPayment_Zugangsdaten_setzen {
            get {
                return ResourceManager.GetString("PayPalClient_RefundPayment_Zugangsdaten_setzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Bruttobetrag und die dazugehörige Währung ist nicht vorhanden. Die aktuelle Anfrage wird nun beendet. ähnelt.
        /// </summary>
        public static string PayPalClient_SearchTransactions_Der_Bruttobetrag_und_die_dazugehörige_Währung_ist_nicht_vorhanden__Die_aktuelle_Anfrage_wird_nun_beendet_ {
            get {
                return ResourceManager.GetString("PayPalClient_SearchTransactions_Der_Bruttobetrag_und_die_dazugehörige_Währung_ist_n" +
                        "icht_vorhanden__Die_aktuelle_Anfrage_wird_nun_beendet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die invalid currency code received  ähnelt.
        /// </summary>
        public static string PayPalClient_SearchTransactions_invalid_currency_code_received_ {
            get {
                return ResourceManager.GetString("PayPalClient_SearchTransactions_invalid_currency_code_received_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue PayPal-Transaktion: {0} // {2}g // {1} // {3} // {4} // {5} // {6} ähnelt.
        /// </summary>
        public static string PayPalClient_SearchTransactions_Neue_PayPal_Transaktion____0_____2_g___1_____3____4______5_____6_ {
            get {
                return ResourceManager.GetString("PayPalClient_SearchTransactions_Neue_PayPal_Transaktion____0_____2_g___1_____3____4_____" +
                        "_5_____6_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PayPal-Transaktion ignoriert: {0} // {2}g // {1} // {3} // {4} // {5} // {6} ähnelt.
        /// </summary>
        public static string PayPalClient_SearchTransactions_PayPal_Transaktion_ignoriert____0_____2_g___1_____3____4______5_____6_ {
            get {
                return ResourceManager.GetString("PayPalClient_SearchTransactions_PayPal_Transaktion_ignoriert____0_____2_g___1_____3__" +
                        "__4______5_____6_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Call: &apos;TransactionSearch&apos; : {0} // {1} ähnelt.
        /// </summary>
        public static string PayPalClient_SearchTransactionsCall_Call__TransactionSearch__0_____1_ {
            get {
                return ResourceManager.GetString("PayPalClient_SearchTransactionsCall_Call__TransactionSearch__0_____1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PayPal Passwort ist ungültig. ähnelt.
        /// </summary>
        public static string PayPalClient_SearchTransactionsCall_PayPal_Passwort_ist_ungültig {
            get {
                return ResourceManager.GetString("PayPalClient_SearchTransactionsCall_PayPal_Passwort_ist_ungültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Zugangsdaten vorhanden. ähnelt.
        /// </summary>
        public static string PayPalCredentialsController_Message_NoCredentialsInSecureVault_Text {
            get {
                return ResourceManager.GetString("PayPalCredentialsController_Message_NoCredentialsInSecureVault_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  PayPal Client ähnelt.
        /// </summary>
        public static string PayPalCredentialsController_Message_NoCredentialsInSecureVault_Title {
            get {
                return ResourceManager.GetString("PayPalCredentialsController_Message_NoCredentialsInSecureVault_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // Initialisieren gestartet : {0} (WaOpBankverbindung) bis {1} (bisheriger letzter abgerufener Umsatz) ähnelt.
        /// </summary>
        public static string PayPalKonto_Empfangen_Initialisieren_gestartet___0__bis__1__ {
            get {
                return ResourceManager.GetString("PayPalKonto_Empfangen_Initialisieren_gestartet___0__bis__1__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // holeSaldenBewegung // Letzte Zahlung abfragen ähnelt.
        /// </summary>
        public static string PayPalKonto_Empfangen_Letzte_Zahlung_abfragen {
            get {
                return ResourceManager.GetString("PayPalKonto_Empfangen_Letzte_Zahlung_abfragen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PayPal-Konto ist nicht eingeloggt ähnelt.
        /// </summary>
        public static string PayPalKonto_Empfangen_PayPal_account_is_not_logged_in {
            get {
                return ResourceManager.GetString("PayPalKonto_Empfangen_PayPal_account_is_not_logged_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PayPalAccount = null ähnelt.
        /// </summary>
        public static string PayPalKonto_Empfangen_PayPalAccount_null {
            get {
                return ResourceManager.GetString("PayPalKonto_Empfangen_PayPalAccount_null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PayPal-Konto ist nicht eingeloggt ähnelt.
        /// </summary>
        public static string PayPalKonto_Senden_PayPal_account_is_not_logged_in {
            get {
                return ResourceManager.GetString("PayPalKonto_Senden_PayPal_account_is_not_logged_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PayPalAccount = null ähnelt.
        /// </summary>
        public static string PayPalKonto_Senden_PayPal_account_is_null {
            get {
                return ResourceManager.GetString("PayPalKonto_Senden_PayPal_account_is_null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // Senden abgeschlossen ähnelt.
        /// </summary>
        public static string PayPalKonto_Senden_Senden_abgeschlossen {
            get {
                return ResourceManager.GetString("PayPalKonto_Senden_Senden_abgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // Senden Speichere Ergebnis ähnelt.
        /// </summary>
        public static string PayPalKonto_Senden_Speichere_Ergebnis {
            get {
                return ResourceManager.GetString("PayPalKonto_Senden_Speichere_Ergebnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // Senden // Zahlungsausgang konnte nicht gesendet werden ! ähnelt.
        /// </summary>
        public static string PayPalKonto_Senden_Zahlungsausgang_konnte_nicht_gesendet_werden_ {
            get {
                return ResourceManager.GetString("PayPalKonto_Senden_Zahlungsausgang_konnte_nicht_gesendet_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail ähnelt.
        /// </summary>
        public static string PayPalKontoControl_Label_Email {
            get {
                return ResourceManager.GetString("PayPalKontoControl_Label_Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhaber ähnelt.
        /// </summary>
        public static string PayPalKontoControl_Label_Inhaber {
            get {
                return ResourceManager.GetString("PayPalKontoControl_Label_Inhaber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die // PayPalUmsatz // ToString () für  PayPal-Umsatz: {0} (AbstandUrsprung: {1}) ähnelt.
        /// </summary>
        public static string PayPalUmsatz_ToString_PayPal_Umsatz___0____1__ {
            get {
                return ResourceManager.GetString("PayPalUmsatz_ToString_PayPal_Umsatz___0____1__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PostenScoringVorschlag.TryApplyZahlung: // halbautomatische Zuweisung ähnelt.
        /// </summary>
        public static string PostenScoringVorschlag_TryApplyZahlung_halbautomatische_Zuweisung {
            get {
                return ResourceManager.GetString("PostenScoringVorschlag_TryApplyZahlung_halbautomatische_Zuweisung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PostenScoringZuweisung.TryApplyZahlung: // automatische Zuweisung ähnelt.
        /// </summary>
        public static string PostenScoringZuweisung_TryApplyZahlung_automatische_Zuweisung {
            get {
                return ResourceManager.GetString("PostenScoringZuweisung_TryApplyZahlung_automatische_Zuweisung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihre Bank erfordert für den XS2A-Login eine zusätzliche Eingabe. Bitte füllen Sie alle Felder aus. ähnelt.
        /// </summary>
        public static string QueryResponseForm_InitializeBinding_Ihre_Bank_erfordert_für_den_XS2A_Login_eine_zusätzliche_Eingabe_ {
            get {
                return ResourceManager.GetString("QueryResponseForm_InitializeBinding_Ihre_Bank_erfordert_für_den_XS2A_Login_eine_zus" +
                        "ätzliche_Eingabe_", resourceCulture);
            }
        }
        
        public static string RemoveBlockedTransactionManager_Run_ImportBlockActive {
            get {
                return ResourceManager.GetString("RemoveBlockedTransactionManager_Run_ImportBlockActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorgemerkte Transaktion wird entfernt ... ähnelt.
        /// </summary>
        public static string RemoveBlockedTransactionManager_Run_RemovedBlockedTransaction {
            get {
                return ResourceManager.GetString("RemoveBlockedTransactionManager_Run_RemovedBlockedTransaction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontoauszug von anderem Konto wird übersprungen ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseStatement_SkipStatementFromOtherAccount {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseStatement_SkipStatementFromOtherAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontoauszug wird verarbeitet... ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseStatement_Starting {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseStatement_Starting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einträge auswerten... Fertig ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_Finished {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einträge auswerten... Fehlerhafte Nachricht, Daten sind nicht vom Nachrichtenformat {0} ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_InvalidMessageType {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_InvalidMessageType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokument wird geparst, Anzahl Statements: {0}... ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_Logging_StatementCount {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_Logging_StatementCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eintrag ohne Details wird ignoriert ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseEntry_ErrorEmpty {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseEntry_ErrorEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eintrag ist null ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseEntry_ErrorNull {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseEntry_ErrorNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannter Fehler, Produkt noch im Alpha oder Beta Zustand? ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseEntry_ErrorUnknown {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseEntry_ErrorUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eintrag hat nicht den Status &apos;Gebucht&apos; wird ignoriert ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseEntry_IgnoreNonBooked {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseEntry_IgnoreNonBooked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eintrag wird verarbeitet... ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseEntry_Starting {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseEntry_Starting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eintrag enthält nur Informationen wird ignoriert ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseEntry_WarningInformational {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseEntry_WarningInformational", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transaktion ohne Details wird ignoriert ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorEmpty {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz {0} wird übersprungen, da Namen des Absender fehlen ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorEmptySender {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorEmptySender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz {0} wird übersprungen, da Kontonummer des Absender fehlt ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorEmptySenderAcctNo {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorEmptySenderAcctNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz {0} wird übersprungen, da BLZ des Absender fehlt ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorEmptySenderBankCode {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorEmptySenderBankCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transaktion ohne Währung wird ignoriert ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorMissingCurrency {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseTransaction_ErrorMissingCurrency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz {0} wird übersprungen, da Verwendungszweck fehlt ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseTransaction_MissingPurpose {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseTransaction_MissingPurpose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transaktionsdetails werden ausgewertet... ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_ParseTransactionDetail_Starting {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_ParseTransactionDetail_Starting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transaktion ohne Datum wird ignoriert ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_PraseTransaction_ErrorMissingDate {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_PraseTransaction_ErrorMissingDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eintrag wird gesucht und ausgewertet... ähnelt.
        /// </summary>
        public static string SepaDocumentParser_ParseTransactions_Starting {
            get {
                return ResourceManager.GetString("SepaDocumentParser_ParseTransactions_Starting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manager beendet ähnelt.
        /// </summary>
        public static string SepaNonBookedTransactionManager_Run_Finished {
            get {
                return ResourceManager.GetString("SepaNonBookedTransactionManager_Run_Finished", resourceCulture);
            }
        }
    }
}
