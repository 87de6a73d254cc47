namespace melveFen.Forms.Zahlungsabgleich.Resources {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Von der StronglyTypedResourceBuilder-Klasse
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class ZahlungResources {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der automatische Abgleich wurde für dieses Konto deaktiviert, da die Bank eine PushTAN Authentifizierung über ein externes Gerät erforderte! ähnelt.
        /// </summary>
        public static string Xs2aClient_LoginSession_Der_automatische_Abgleich_wurde_für_dieses_Konto_deaktiviert__da_die_Bank_eine_PushTAN_Authentifizierung_über_ein_externes_Gerät_erforderte_ {
            get {
                return ResourceManager.GetString("Xs2aClient_LoginSession_Der_automatische_Abgleich_wurde_für_dieses_Konto_deaktiviert__da_die_Bank_eine_PushTAN_Authentifizierung_über_ein_externes_Gerät_erforderte_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Eingabe einer ChallengeResponse wurde vom Benutzer abgebrochen! ähnelt.
        /// </summary>
        public static string Xs2aClient_LoginSession_Die_Eingabe_einer_ChallengeResponse_wurde_vom_Benutzer_abgebrochen_ {
            get {
                return ResourceManager.GetString("Xs2aClient_LoginSession_Die_Eingabe_einer_ChallengeResponse_wurde_vom_Benutzer_abgebrochen_", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe einer ChallengeResponse erforderlich! ähnelt.
        /// </summary>
        public static string Xs2aClient_LoginSession_Eingabe_einer_ChallengeResponse_erforderlich_ {
            get {
                return ResourceManager.GetString("Xs2aClient_LoginSession_Eingabe_einer_ChallengeResponse_erforderlich_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe einer QueryResponse erforderlich! ähnelt.
        /// </summary>
        public static string Xs2aClient_LoginSession_Eingabe_einer_QueryResponse_erforderlich_ {
            get {
                return ResourceManager.GetString("Xs2aClient_LoginSession_Eingabe_einer_QueryResponse_erforderlich_", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde kein Passwort angegeben! ähnelt.
        /// </summary>
        public static string Xs2aClient_LoginSession_Es_wurde_kein_Passwort_angegeben_ {
            get {
                return ResourceManager.GetString("Xs2aClient_LoginSession_Es_wurde_kein_Passwort_angegeben_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde kein Scraper für den angegebenen Account gefunden. Bitte prüfen Sie in den XS2A Kontoeinstellungen die angegebene IBAN und BIC auf Korrektheit! ähnelt.
        /// </summary>
        public static string Xs2aClient_LoginSession_Es_wurde_kein_Scraper_für_den_angegebenen_Account_gefunden__Bitte_prüfen_Sie_in_den_XS2A_Kontoeinstellungen_die_angegebene_IBAN_und_BIC_auf_Korrektheit_ {
            get {
                return ResourceManager.GetString("Xs2aClient_LoginSession_Es_wurde_kein_Scraper_für_den_angegebenen_Account_gefunden__Bitte_prüfen_Sie_in_den_XS2A_Kontoeinstellungen_die_angegebene_IBAN_und_BIC_auf_Korrektheit_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ScraperName: {0}, {1} ähnelt.
        /// </summary>
        public static string Xs2aClient_LoginSession_ScraperName____0___ProductName____1__ {
            get {
                return ResourceManager.GetString("Xs2aClient_LoginSession_ScraperName____0___ProductName____1__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ScraperResult = {0}.{1} ähnelt.
        /// </summary>
        public static string Xs2aClient_LoginSession_ScraperResult___0___1_ {
            get {
                return ResourceManager.GetString("Xs2aClient_LoginSession_ScraperResult___0___1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die XS2A Login fehlgeschlagen. Meldung der Bank: {0} ähnelt.
        /// </summary>
        public static string Xs2aClient_LoginSession_XS2A_Login_fehlgeschlagen__Meldung_der_Bank____0__ {
            get {
                return ResourceManager.GetString("Xs2aClient_LoginSession_XS2A_Login_fehlgeschlagen__Meldung_der_Bank____0__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte haben Sie einen Augenblick Geduld, während die XS2A Verbindung hergestellt wird... ähnelt.
        /// </summary>
        public static string Xs2aClient_TestLogin_Bitte_haben_Sie_einen_Augenblick_Geduld__während_die_XS2A_Verbindung_hergestellt_wird___ {
            get {
                return ResourceManager.GetString("Xs2aClient_TestLogin_Bitte_haben_Sie_einen_Augenblick_Geduld__während_die_XS2A_Verbindung_hergestellt_wird___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Login über XS2A ist fehlgeschlagen. ähnelt.
        /// </summary>
        public static string Xs2aClient_TestLogin_Der_Login_über_XS2A_ist_fehlgeschlagen_ {
            get {
                return ResourceManager.GetString("Xs2aClient_TestLogin_Der_Login_über_XS2A_ist_fehlgeschlagen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Login über XS2A war erfolgreich. ähnelt.
        /// </summary>
        public static string Xs2aClient_TestLogin_Der_Login_über_XS2A_war_erfolgreich_ {
            get {
                return ResourceManager.GetString("Xs2aClient_TestLogin_Der_Login_über_XS2A_war_erfolgreich_", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die XS2A Login ähnelt.
        /// </summary>
        public static string Xs2aClient_TestLogin_XS2A_Login {
            get {
                return ResourceManager.GetString("Xs2aClient_TestLogin_XS2A_Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzte Zahlung abfragen ähnelt.
        /// </summary>
        public static string Xs2aKonto_Empfangen_Letzte_Zahlung_abfragen {
            get {
                return ResourceManager.GetString("Xs2aKonto_Empfangen_Letzte_Zahlung_abfragen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie das Passwort für Ihren XS2A Bankzugang ein. ähnelt.
        /// </summary>
        public static string Xs2aKonto_LoginMessage_Bitte_geben_Sie_das_Passwort_für_Ihren_XS2A_Bankzugang_ein_ {
            get {
                return ResourceManager.GetString("Xs2aKonto_LoginMessage_Bitte_geben_Sie_das_Passwort_für_Ihren_XS2A_Bankzugang_ein_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es sind keine Anmeldedaten für die XS2A-Verbindung im SecureVault vorhanden. Beim einem XS2A-Login wird nur gegen das SecureVault geprüft und es erfolgt keine Abfrage der Anmeldedaten. ähnelt.
        /// </summary>
        public static string Xs2aLoginController_Message_NoCredentialsInSecureVault_Text {
            get {
                return ResourceManager.GetString("Xs2aLoginController_Message_NoCredentialsInSecureVault_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Xs2aLoginController_Message_NoCredentialsInSecureVault_Title {
            get {
                return ResourceManager.GetString("Xs2aLoginController_Message_NoCredentialsInSecureVault_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SecureVault öffnen ähnelt.
        /// </summary>
        public static string Xs2aLoginForm_Button_OpenSecureVault {
            get {
                return ResourceManager.GetString("Xs2aLoginForm_Button_OpenSecureVault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht vorhanden ähnelt.
        /// </summary>
        public static string Xs2aModul_Lizenzzusatz_undefined {
            get {
                return ResourceManager.GetString("Xs2aModul_Lizenzzusatz_undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die manuelle Zuweisung - Zahlungsabgleich - {0} ähnelt.
        /// </summary>
        public static string ZahlungFactory_CreateUeberzahlungenManuell_manuelle_Zuweisung__Zahlungsabgleich____0_ {
            get {
                return ResourceManager.GetString("ZahlungFactory_CreateUeberzahlungenManuell_manuelle_Zuweisung__Zahlungsabgleich____0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die manuelle Zuweisung ähnelt.
        /// </summary>
        public static string ZahlungFactory_CreateZahlungenManuell_manuelle_Zuweisung {
            get {
                return ResourceManager.GetString("ZahlungFactory_CreateZahlungenManuell_manuelle_Zuweisung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsausgang - Zahlungsabgleich - {0} ähnelt.
        /// </summary>
        public static string ZahlungFactory_CreateZahlungenZahlungsausgangEingangsrechnung_Zahlungsabgleich____0_ {
            get {
                return ResourceManager.GetString("ZahlungFactory_CreateZahlungenZahlungsausgangEingangsrechnung_Zahlungsabgleich____0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellung - {0} ähnelt.
        /// </summary>
        public static string ZahlungFactory_CreateZahlungenZahlungseingang_Zahlungsabgleich____0_ {
            get {
                return ResourceManager.GetString("ZahlungFactory_CreateZahlungenZahlungseingang_Zahlungsabgleich____0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnung - Zahlungsabgleich - {0} ähnelt.
        /// </summary>
        public static string ZahlungFactory_CreateZahlungenZahlungseingangRechnung_Zahlungsabgleich____0_ {
            get {
                return ResourceManager.GetString("ZahlungFactory_CreateZahlungenZahlungseingangRechnung_Zahlungsabgleich____0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Betrag bis&quot; ist kleiner als &quot;Betrag von&quot;. ähnelt.
        /// </summary>
        public static string ZahlungFilterControl_BetragBis__Betrag_bis__ist_kleiner_als__Betrag_von__ {
            get {
                return ResourceManager.GetString("ZahlungFilterControl_BetragBis__Betrag_bis__ist_kleiner_als__Betrag_von__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige Einschränkung ähnelt.
        /// </summary>
        public static string ZahlungFilterControl_BetragBis_Ungültige_Einschränkung {
            get {
                return ResourceManager.GetString("ZahlungFilterControl_BetragBis_Ungültige_Einschränkung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Betrag von&quot; ist größer als &quot;Betrag bis&quot;. ähnelt.
        /// </summary>
        public static string ZahlungFilterControl_BetragVon__Betrag_von__ist_größer_als__Betrag_bis__ {
            get {
                return ResourceManager.GetString("ZahlungFilterControl_BetragVon__Betrag_von__ist_größer_als__Betrag_bis__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige Einschränkung ähnelt.
        /// </summary>
        public static string ZahlungFilterControl_BetragVon_Ungültige_Einschränkung {
            get {
                return ResourceManager.GetString("ZahlungFilterControl_BetragVon_Ungültige_Einschränkung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betrag ähnelt.
        /// </summary>
        public static string ZahlungFilterControl_Label_Betrag {
            get {
                return ResourceManager.GetString("ZahlungFilterControl_Label_Betrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrags-/Rechnungsnummer ähnelt.
        /// </summary>
        public static string ZahlungFilterControl_SearchTextBox_Auftrags_Rechnungsnummer {
            get {
                return ResourceManager.GetString("ZahlungFilterControl_SearchTextBox_Auftrags_Rechnungsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transaktions-ID ähnelt.
        /// </summary>
        public static string ZahlungFilterControl_SearchTextBox_TransaktionsID {
            get {
                return ResourceManager.GetString("ZahlungFilterControl_SearchTextBox_TransaktionsID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontoführungsgebühr ähnelt.
        /// </summary>
        public static string Zahlungsabgleich_CreateFee_EmptyDescription_DefaultText {
            get {
                return ResourceManager.GetString("Zahlungsabgleich_CreateFee_EmptyDescription_DefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsdaten nicht im SecureVault gefunden. ähnelt.
        /// </summary>
        public static string Zahlungsabgleich_Fehlermeldung_Zugangsdaten_nicht_im_SecureVault_gefunden {
            get {
                return ResourceManager.GetString("Zahlungsabgleich_Fehlermeldung_Zugangsdaten_nicht_im_SecureVault_gefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Credentials im Cache gefunden ähnelt.
        /// </summary>
        public static string ZahlungsabgleichCachingCredentialManager_GetCredentials_Credentials_im_Cache_gefunden {
            get {
                return ResourceManager.GetString("ZahlungsabgleichCachingCredentialManager_GetCredentials_Credentials_im_Cache_gefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Credentials nicht im Cache gefunden ähnelt.
        /// </summary>
        public static string ZahlungsabgleichCachingCredentialManager_GetCredentials_Credentials_nicht_im_Cache_gefunden {
            get {
                return ResourceManager.GetString("ZahlungsabgleichCachingCredentialManager_GetCredentials_Credentials_nicht_im_Cache_gefund" +
                        "en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerinteraktion im stillen Modus nicht erlaubt! ähnelt.
        /// </summary>
        public static string ZahlungsabgleichContext_ThrowIfUiNotAllowed_Benutzerinteraktion_im_stillen_Modus_nicht_erlaubt_ {
            get {
                return ResourceManager.GetString("ZahlungsabgleichContext_ThrowIfUiNotAllowed_Benutzerinteraktion_im_stillen_Modus_nicht_er" +
                        "laubt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsabgleich-Eintrag ähnelt.
        /// </summary>
        public static string ZahlungsabgleichEntity_ToString {
            get {
                return ResourceManager.GetString("ZahlungsabgleichEntity_ToString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string ZahlungsabgleichFilter_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("ZahlungsabgleichFilter_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlegen ähnelt.
        /// </summary>
        public static string ZahlungsabgleichFilter_Button_Footer_Anlegen {
            get {
                return ResourceManager.GetString("ZahlungsabgleichFilter_Button_Footer_Anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string ZahlungsabgleichFilter_Button_Footer_Loeschen {
            get {
                return ResourceManager.GetString("ZahlungsabgleichFilter_Button_Footer_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string ZahlungsabgleichFilter_Button_Footer_Speichern {
            get {
                return ResourceManager.GetString("ZahlungsabgleichFilter_Button_Footer_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string ZahlungsabgleichFilterController_Run_Alle {
            get {
                return ResourceManager.GetString("ZahlungsabgleichFilterController_Run_Alle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbruch durch Benutzer ähnelt.
        /// </summary>
        public static string ZahlungsabgleichGuiCredentialManager_GetCredentials_Abbruch_durch_Benutzer {
            get {
                return ResourceManager.GetString("ZahlungsabgleichGuiCredentialManager_GetCredentials_Abbruch_durch_Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzereingabe von Credentials im stillen Modus nicht möglich! ähnelt.
        /// </summary>
        public static string ZahlungsabgleichGuiCredentialManager_GetCredentials_Benutzereingabe_von_Credentials_im_stillen_Modus_nicht_möglich_ {
            get {
                return ResourceManager.GetString("ZahlungsabgleichGuiCredentialManager_GetCredentials_Benutzereingabe_von_Credentials_im_s" +
                        "tillen_Modus_nicht_möglich_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Credentials vom Nutzer angegeben ähnelt.
        /// </summary>
        public static string ZahlungsabgleichGuiCredentialManager_GetCredentials_Credentials_vom_Nutzer_angegeben_ {
            get {
                return ResourceManager.GetString("ZahlungsabgleichGuiCredentialManager_GetCredentials_Credentials_vom_Nutzer_angegeben_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte loggen Sie sich in Ihrem Konto ein. ähnelt.
        /// </summary>
        public static string ZahlungsabgleichKonto_LoginMessage_Bitte_loggen_Sie_sich_in_Ihrem_Konto_ein_ {
            get {
                return ResourceManager.GetString("ZahlungsabgleichKonto_LoginMessage_Bitte_loggen_Sie_sich_in_Ihrem_Konto_ein_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es liegen keine Log-Einträge vor. ähnelt.
        /// </summary>
        public static string ZahlungsabgleichLogeintragControl_ListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("ZahlungsabgleichLogeintragControl_ListView_EmptyListMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldungstext ähnelt.
        /// </summary>
        public static string ZahlungsabgleichLogeintragFilterControl_SearchTextBox_Meldungstext {
            get {
                return ResourceManager.GetString("ZahlungsabgleichLogeintragFilterControl_SearchTextBox_Meldungstext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Initialisierung ähnelt.
        /// </summary>
        public static string ZahlungsabgleichProgressLogTarget_ZahlungsabgleichProgressLogTarget_Initialisierung {
            get {
                return ResourceManager.GetString("ZahlungsabgleichProgressLogTarget_ZahlungsabgleichProgressLogTarget_Initialisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Credentials im SecureVault gefunden ähnelt.
        /// </summary>
        public static string ZahlungsabgleichSecureVaultCredentialManager_GetCredentials_Credentials_im_SecureVault_gefunden {
            get {
                return ResourceManager.GetString("ZahlungsabgleichSecureVaultCredentialManager_GetCredentials_Credentials_im_SecureVault_g" +
                        "efunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Credentials nicht im SecureVault gefunden ähnelt.
        /// </summary>
        public static string ZahlungsabgleichSecureVaultCredentialManager_GetCredentials_Credentials_nicht_im_SecureVault_gefunden {
            get {
                return ResourceManager.GetString("ZahlungsabgleichSecureVaultCredentialManager_GetCredentials_Credentials_nicht_im_SecureVa" +
                        "ult_gefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Abfragen des SecureVault ähnelt.
        /// </summary>
        public static string ZahlungsabgleichSecureVaultCredentialManager_GetCredentials_Fehler_beim_Abfragen_des_SecureVault {
            get {
                return ResourceManager.GetString("ZahlungsabgleichSecureVaultCredentialManager_GetCredentials_Fehler_beim_Abfragen_des_Secu" +
                        "reVault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenz für Zahlungsmodul wurde nicht korrekt implementiert. RequiredLicense muss vom Typ LicenseRequest&lt;IAbgleichLicense&gt; sein. ähnelt.
        /// </summary>
        public static string ZahlungsabgleichService_CheckLicense_Lizenz_für_Zahlungsmodul_wurde_nicht_korrekt_implementiert__RequiredLicense_muss_vom_Typ_LicenseRequest___sein_ {
            get {
                return ResourceManager.GetString("ZahlungsabgleichService_CheckLicense_Lizenz_für_Zahlungsmodul_wurde_nicht_korrekt_imple" +
                        "mentiert__RequiredLicense_muss_vom_Typ_LicenseRequest___sein_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfragen der Credentials ähnelt.
        /// </summary>
        public static string ZahlungsabgleichService_CredentialsAnfordern_Abfragen_der_Credentials {
            get {
                return ResourceManager.GetString("ZahlungsabgleichService_CredentialsAnfordern_Abfragen_der_Credentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfragen der Credentials erfolgreich ähnelt.
        /// </summary>
        public static string ZahlungsabgleichService_CredentialsAnfordern_Abfragen_der_Credentials_erfolgreich {
            get {
                return ResourceManager.GetString("ZahlungsabgleichService_CredentialsAnfordern_Abfragen_der_Credentials_erfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfragen der Credentials fehlgeschlagen ähnelt.
        /// </summary>
        public static string ZahlungsabgleichService_CredentialsAnfordern_Abfragen_der_Credentials_fehlgeschlagen {
            get {
                return ResourceManager.GetString("ZahlungsabgleichService_CredentialsAnfordern_Abfragen_der_Credentials_fehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnten keine gültigen Credentials ermittelt werden. ähnelt.
        /// </summary>
        public static string ZahlungsabgleichService_CredentialsAnfordern_Es_konnten_keine_gültigen_Credentials_ermittelt_werden_ {
            get {
                return ResourceManager.GetString("ZahlungsabgleichService_CredentialsAnfordern_Es_konnten_keine_gültigen_Credentials_ermitt" +
                        "elt_werden_", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei der Synchronisation des Kontos {0}: {1} ähnelt.
        /// </summary>
        public static string ZahlungsabgleichService_KontenSynchronisieren_Fehler_bei_der_Synchronisation_des_Kontos {
            get {
                return ResourceManager.GetString("ZahlungsabgleichService_KontenSynchronisieren_Fehler_bei_der_Synchronisation_des_Kontos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronisation abgeschlossen. Es wurden {0} Einträge synchronisiert. ähnelt.
        /// </summary>
        public static string ZahlungsabgleichService_KontenSynchronisieren_Synchronisation_abgeschlossen {
            get {
                return ResourceManager.GetString("ZahlungsabgleichService_KontenSynchronisieren_Synchronisation_abgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronisation des Kontos {0}... ähnelt.
        /// </summary>
        public static string ZahlungsabgleichService_KontenSynchronisieren_Synchronisation_des_Kontos {
            get {
                return ResourceManager.GetString("ZahlungsabgleichService_KontenSynchronisieren_Synchronisation_des_Kontos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz{0} {1}: {2} ähnelt.
        /// </summary>
        public static string ZahlungsabgleichUmsatz_ToString_Umsatz__0___1___2_ {
            get {
                return ResourceManager.GetString("ZahlungsabgleichUmsatz_ToString_Umsatz__0___1___2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz{0} {1}: {2} ähnelt.
        /// </summary>
        public static string ZahlungsabgleichUmsatzAdapter_ToString_Umsatz__0___1___2_ {
            get {
                return ResourceManager.GetString("ZahlungsabgleichUmsatzAdapter_ToString_Umsatz__0___1___2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string ZahlungsanbieterControl_Button_Bearbeiten {
            get {
                return ResourceManager.GetString("ZahlungsanbieterControl_Button_Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konten anbinden ähnelt.
        /// </summary>
        public static string ZahlungsanbieterControl_Button_Konten_Anbinden {
            get {
                return ResourceManager.GetString("ZahlungsanbieterControl_Button_Konten_Anbinden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string ZahlungsanbieterControl_Button_Loeschen {
            get {
                return ResourceManager.GetString("ZahlungsanbieterControl_Button_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konten ähnelt.
        /// </summary>
        public static string ZahlungsanbieterControl_GroupBox_Konten {
            get {
                return ResourceManager.GetString("ZahlungsanbieterControl_GroupBox_Konten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsanbieter ähnelt.
        /// </summary>
        public static string ZahlungsanbieterControl_GroupBox_Zahlungsanbieter {
            get {
                return ResourceManager.GetString("ZahlungsanbieterControl_GroupBox_Zahlungsanbieter", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verknüpfen ähnelt.
        /// </summary>
        public static string ZahlungsanbieterControl_Konten_Button_Verknuepfen {
            get {
                return ResourceManager.GetString("ZahlungsanbieterControl_Konten_Button_Verknuepfen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es liegen keine angelegten Zahlungsanbieter vor. ähnelt.
        /// </summary>
        public static string ZahlungsanbieterControl_ListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("ZahlungsanbieterControl_ListView_EmptyListMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte loggen Sie sich als Administrator in der Wawi ein und wiederholen Sie den Vorgang. ähnelt.
        /// </summary>
        public static string ZahlungsanbieterController_Adminrechte_Message {
            get {
                return ResourceManager.GetString("ZahlungsanbieterController_Adminrechte_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adminrechte ähnelt.
        /// </summary>
        public static string ZahlungsanbieterController_Adminrechte_Title {
            get {
                return ResourceManager.GetString("ZahlungsanbieterController_Adminrechte_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie haben dieses Konto bereits eingerichtet. Um es neu einzurichten, löschen Sie den bestehenden Eintrag von {0}. ähnelt.
        /// </summary>
        public static string ZahlungsanbieterController_CheckDuplicates_Sie_haben_dieses_Konto_bereits_eingerichtet_ {
            get {
                return ResourceManager.GetString("ZahlungsanbieterController_CheckDuplicates_Sie_haben_dieses_Konto_bereits_eingerichtet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ähnelt.
        /// </summary>
        public static string ZahlungsanbieterController_ListItemAddActionOnRun_ {
            get {
                return ResourceManager.GetString("ZahlungsanbieterController_ListItemAddActionOnRun_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie haben noch keine Lizenz für das Zahlungsmodul aktiviert. ähnelt.
        /// </summary>
        public static string ZahlungsanbieterController_ListItemAddActionOnRun_Sie_haben_noch_keine_Lizenz_für_das_Zahlungsmodul_aktiviert_ {
            get {
                return ResourceManager.GetString("ZahlungsanbieterController_ListItemAddActionOnRun_Sie_haben_noch_keine_Lizenz_für_das_Za" +
                        "hlungsmodul_aktiviert_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string ZahlungsanbieterForm_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("ZahlungsanbieterForm_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string ZahlungsanbieterForm_Button_Footer_Speichern {
            get {
                return ResourceManager.GetString("ZahlungsanbieterForm_Button_Footer_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In diesem Dialog lassen sich Zahlungsanbieter verwalten ähnelt.
        /// </summary>
        public static string ZahlungsanbieterForm_Header_HeaderDescription {
            get {
                return ResourceManager.GetString("ZahlungsanbieterForm_Header_HeaderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Über diesen Dialog lassen sich Zahlungsmodule einrichten und verwalten anhand derer der Abgleich von Zahlungen durchgeführt werden kann. ähnelt.
        /// </summary>
        public static string ZahlungsanbieterForm_Header_HelpText {
            get {
                return ResourceManager.GetString("ZahlungsanbieterForm_Header_HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsanbieter ähnelt.
        /// </summary>
        public static string ZahlungsanbieterForm_Header_Text {
            get {
                return ResourceManager.GetString("ZahlungsanbieterForm_Header_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsanbieter ähnelt.
        /// </summary>
        public static string ZahlungsanbieterForm_Window_Title {
            get {
                return ResourceManager.GetString("ZahlungsanbieterForm_Window_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Empfangen und Senden ähnelt.
        /// </summary>
        public static string ZahlungsanbieterKontoViewModel_EmfpangenSenden_Empfangen_und_Senden {
            get {
                return ResourceManager.GetString("ZahlungsanbieterKontoViewModel_EmfpangenSenden_Empfangen_und_Senden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerhaftes Modul ähnelt.
        /// </summary>
        public static string ZahlungsanbieterKontoViewModel_EmfpangenSenden_Fehlerhaftes_Modul {
            get {
                return ResourceManager.GetString("ZahlungsanbieterKontoViewModel_EmfpangenSenden_Fehlerhaftes_Modul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Empfangen ähnelt.
        /// </summary>
        public static string ZahlungsanbieterKontoViewModel_EmfpangenSenden_Nur_Empfangen {
            get {
                return ResourceManager.GetString("ZahlungsanbieterKontoViewModel_EmfpangenSenden_Nur_Empfangen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Senden ähnelt.
        /// </summary>
        public static string ZahlungsanbieterKontoViewModel_EmfpangenSenden_Nur_Senden {
            get {
                return ResourceManager.GetString("ZahlungsanbieterKontoViewModel_EmfpangenSenden_Nur_Senden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der automatische Abgleich wurde nach einer Fehlermeldung der letzten Transaktion für dieses Konto deaktiviert! ähnelt.
        /// </summary>
        public static string ZahlungsanbieterUnterkontoViewModel_AutomatischerAbgleichGesperrt {
            get {
                return ResourceManager.GetString("ZahlungsanbieterUnterkontoViewModel_AutomatischerAbgleichGesperrt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Zahlungsarten vorhanden ähnelt.
        /// </summary>
        public static string ZahlungsanbieterUnterkontoViewModel_ZahlungsanbieterUnterkontoViewModel_Keine_Zahlungsarten_vorhanden {
            get {
                return ResourceManager.GetString("ZahlungsanbieterUnterkontoViewModel_ZahlungsanbieterUnterkontoViewModel_Keine_Zahlungsart" +
                        "en_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftragsdatum: {0:dd.MM.yyyy} ähnelt.
        /// </summary>
        public static string ZahlungsausgangDaten_GetVerwendungszweck_Auftragsdatum__0_dd_MM_yyyy_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangDaten_GetVerwendungszweck_Auftragsdatum__0_dd_MM_yyyy_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftragsnummer: {0} ähnelt.
        /// </summary>
        public static string ZahlungsausgangDaten_GetVerwendungszweck_Auftragsnummer__0_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangDaten_GetVerwendungszweck_Auftragsnummer__0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstattung zur ähnelt.
        /// </summary>
        public static string ZahlungsausgangDaten_GetVerwendungszweck_Erstattung_zur {
            get {
                return ResourceManager.GetString("ZahlungsausgangDaten_GetVerwendungszweck_Erstattung_zur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gutschrift: {0} ähnelt.
        /// </summary>
        public static string ZahlungsausgangDaten_GetVerwendungszweck_Gutschrift__0_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangDaten_GetVerwendungszweck_Gutschrift__0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundennummer: {0} ähnelt.
        /// </summary>
        public static string ZahlungsausgangDaten_GetVerwendungszweck_Kundennummer__0_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangDaten_GetVerwendungszweck_Kundennummer__0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungsnummer: {0} ähnelt.
        /// </summary>
        public static string ZahlungsausgangDaten_GetVerwendungszweck_Rechnungsnummer__0_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangDaten_GetVerwendungszweck_Rechnungsnummer__0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rückbuchung zur ähnelt.
        /// </summary>
        public static string ZahlungsausgangDaten_GetVerwendungszweck_Rückbuchung_zur {
            get {
                return ResourceManager.GetString("ZahlungsausgangDaten_GetVerwendungszweck_Rückbuchung_zur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rückbuchung zur Zahlung vom: {0:dd.MM.yyyy} ähnelt.
        /// </summary>
        public static string ZahlungsausgangDaten_GetVerwendungszweck_Rückbuchung_zur_Zahlung_vom__0_dd_MM_yyyy_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangDaten_GetVerwendungszweck_Rückbuchung_zur_Zahlung_vom__0_dd_MM_yyyy_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Bestellung hat keinen offenen Betrag. ähnelt.
        /// </summary>
        public static string ZahlungsausgangDatenBestellung_InitializeZahlungsausgaenge_Die_Bestellung_hat_keinen_offenen_Betrag {
            get {
                return ResourceManager.GetString("ZahlungsausgangDatenBestellung_InitializeZahlungsausgaenge_Die_Bestellung_hat_keinen_of" +
                        "fenen_Betrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde keine Zahlung über das Zahlungsmodul zugewiesen. ähnelt.
        /// </summary>
        public static string ZahlungsausgangDatenBestellung_Validate_Es_wurde_keine_Zahlung_über_das_Zahlungsmodul_zugewiesen_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangDatenBestellung_Validate_Es_wurde_keine_Zahlung_über_das_Zahlungsmodul_zu" +
                        "gewiesen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übernehmen ähnelt.
        /// </summary>
        public static string ZahlungsausgangDetailForm_Button_Footer_Uebernehmen {
            get {
                return ResourceManager.GetString("ZahlungsausgangDetailForm_Button_Footer_Uebernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgangsdaten ähnelt.
        /// </summary>
        public static string ZahlungsausgangDetailForm_GroupBox_Ausgangsdaten {
            get {
                return ResourceManager.GetString("ZahlungsausgangDetailForm_GroupBox_Ausgangsdaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Details ähnelt.
        /// </summary>
        public static string ZahlungsausgangDetailForm_GroupBox_Details {
            get {
                return ResourceManager.GetString("ZahlungsausgangDetailForm_GroupBox_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Empfänger - Kontodaten ähnelt.
        /// </summary>
        public static string ZahlungsausgangDetailForm_GroupBox_Empfaenger_Kontodaten {
            get {
                return ResourceManager.GetString("ZahlungsausgangDetailForm_GroupBox_Empfaenger_Kontodaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
        /// </summary>
        public static string ZahlungsausgangDetailForm_GroupBox_Kommentar {
            get {
                return ResourceManager.GetString("ZahlungsausgangDetailForm_GroupBox_Kommentar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwendungszweck ähnelt.
        /// </summary>
        public static string ZahlungsausgangDetailForm_GroupBox_Verwendungszweck {
            get {
                return ResourceManager.GetString("ZahlungsausgangDetailForm_GroupBox_Verwendungszweck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie den zu verwendenden Bankkonto und die gewünschte Zahlungsart aus. Bei einer Bestellung entspricht der Bankkontozahlungsart kein Zahlungsausgang. ähnelt.
        /// </summary>
        public static string ZahlungsausgangDetailForm_Header_HelpText {
            get {
                return ResourceManager.GetString("ZahlungsausgangDetailForm_Header_HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsausgang ähnelt.
        /// </summary>
        public static string ZahlungsausgangDetailForm_Header_Text {
            get {
                return ResourceManager.GetString("ZahlungsausgangDetailForm_Header_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betrag ähnelt.
        /// </summary>
        public static string ZahlungsausgangDetailForm_Label_Betrag {
            get {
                return ResourceManager.GetString("ZahlungsausgangDetailForm_Label_Betrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konto ähnelt.
        /// </summary>
        public static string ZahlungsausgangDetailForm_Label_Konto {
            get {
                return ResourceManager.GetString("ZahlungsausgangDetailForm_Label_Konto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es liegen keine Log-Einträge vor. ähnelt.
        /// </summary>
        public static string ZahlungsausgangLogeintragControl_ListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("ZahlungsausgangLogeintragControl_ListView_EmptyListMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagebenutzername ähnelt.
        /// </summary>
        public static string ZahlungsausgangLogeintragFilterControl_SearchTextBox_Anlagebenutzername {
            get {
                return ResourceManager.GetString("ZahlungsausgangLogeintragFilterControl_SearchTextBox_Anlagebenutzername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Buchungsbenutzer ähnelt.
        /// </summary>
        public static string ZahlungsausgangLogeintragFilterControl_SearchTextBox_Buchungsbenutzer {
            get {
                return ResourceManager.GetString("ZahlungsausgangLogeintragFilterControl_SearchTextBox_Buchungsbenutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gutschriftnummer ähnelt.
        /// </summary>
        public static string ZahlungsausgangLogeintragFilterControl_SearchTextBox_Gutschriftnummer {
            get {
                return ResourceManager.GetString("ZahlungsausgangLogeintragFilterControl_SearchTextBox_Gutschriftnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundennummer ähnelt.
        /// </summary>
        public static string ZahlungsausgangLogeintragFilterControl_SearchTextBox_Kundennummer {
            get {
                return ResourceManager.GetString("ZahlungsausgangLogeintragFilterControl_SearchTextBox_Kundennummer", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldungstext ähnelt.
        /// </summary>
        public static string ZahlungsausgangLogeintragFilterControl_SearchTextBox_Meldungstext {
            get {
                return ResourceManager.GetString("ZahlungsausgangLogeintragFilterControl_SearchTextBox_Meldungstext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der aktuelle Benutzer &apos;{0}&apos; ist nicht berechtigt, Zahlungen zu senden! ähnelt.
        /// </summary>
        public static string ZahlungsausgangSendenService_CheckRechte_Der_aktuelle_Benutzer__0__ist_nicht_berechtigt__Zahlungen_zu_senden_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_CheckRechte_Der_aktuelle_Benutzer__0__ist_nicht_berechtigt__" +
                        "Zahlungen_zu_senden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein gültiges Zahlungsausgangskonto {0}. ähnelt.
        /// </summary>
        public static string ZahlungsausgangSendenService_GruppiertSenden_Kein_gültiges_Zahlungsausgangskonto___0_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_GruppiertSenden_Kein_gültiges_Zahlungsausgangskonto___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerinteraktion erforderlich! Das Konto wurde für den automatischen Abgleich gesperrt. ähnelt.
        /// </summary>
        public static string ZahlungsausgangSendenService_HandleException_Benutzerinteraktion_erforderlich__Das_Konto_wurde_für_den_automatischen_Abgleich_gesperrt_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_HandleException_Benutzerinteraktion_erforderlich__Das_Konto_" +
                        "wurde_für_den_automatischen_Abgleich_gesperrt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine zugreifbaren Konten gefunden ähnelt.
        /// </summary>
        public static string ZahlungsausgangSendenService_KontoSenden_Keine_zugreifbaren_Konten_gefunden {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_KontoSenden_Keine_zugreifbaren_Konten_gefunden", resourceCulture);
            }
        }
    }
}
