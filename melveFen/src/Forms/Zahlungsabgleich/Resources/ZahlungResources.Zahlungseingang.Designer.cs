namespace melveFen.Forms.Zahlungsabgleich.Resources {
    public partial class ZahlungResources {
        
        /// <summary>
        ///   Looks up a localized string similar to Konnte keine Sitzung für den Zahlungsausgang erzeugen!.
        /// </summary>
        public static string ZahlungsausgangSendenService_KontoSenden_Konnte_keine_Sitzung_für_den_Zahlungsausgang_erzeugen_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_KontoSenden_Konnte_keine_Sitzung_für_den_Zahlungsausgang_erzeugen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vermutlich läuft auf einem anderen CYLATRO-Wawi-Client oder dem Worker gerade der Abgleich. Probieren Sie es in wenigen Minuten erneut..
        /// </summary>
        public static string ZahlungsausgangSendenService_KontoSenden_Vermutlich_läuft_auf_einem_anderen_CYLATRO_Wawi_Client_oder_dem_Worker_gerade_der_Abgleich__Probieren_Sie_es_in_wenigen_Minuten_erneut_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_KontoSenden_Vermutlich_läuft_auf_einem_anderen_CYLATRO_Wawi" +
                        "_Client_oder_dem_Worker_gerade_der_Abgleich__Probieren_Sie_es_in_wenigen_Minute" +
                        "n_erneut_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungsausgang beendet.
        /// </summary>
        public static string ZahlungsausgangSendenService_KontoSenden_Zahlungsausgang_beendet {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_KontoSenden_Zahlungsausgang_beendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungsausgang mit Fehlern abgebrochen.
        /// </summary>
        public static string ZahlungsausgangSendenService_KontoSenden_Zahlungsausgang_mit_Fehlern_abgebrochen {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_KontoSenden_Zahlungsausgang_mit_Fehlern_abgebrochen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abfrage der Nutzerrechte.
        /// </summary>
        public static string ZahlungsausgangSendenService_Senden_Abfrage_der_Nutzerrechte {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_Senden_Abfrage_der_Nutzerrechte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nutzerrechte okay.
        /// </summary>
        public static string ZahlungsausgangSendenService_Senden_Nutzerrechte_okay {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_Senden_Nutzerrechte_okay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abfrage des Lizenzstatus.
        /// </summary>
        public static string ZahlungsausgangSendenService_SendenInternal_Abfrage_des_Lizenzstatus {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_SendenInternal_Abfrage_des_Lizenzstatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lizenzstatus okay.
        /// </summary>
        public static string ZahlungsausgangSendenService_SendenInternal_Lizenzstatus_okay {
            get {
                return ResourceManager.GetString("ZahlungsausgangSendenService_SendenInternal_Lizenzstatus_okay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearbeiten.
        /// </summary>
        public static string ZahlungsausgangslisteControl_Button_Bearbeiten {
            get {
                return ResourceManager.GetString("ZahlungsausgangslisteControl_Button_Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Löschen.
        /// </summary>
        public static string ZahlungsausgangslisteControl_Button_Loeschen {
            get {
                return ResourceManager.GetString("ZahlungsausgangslisteControl_Button_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log ansehen.
        /// </summary>
        public static string ZahlungsausgangslisteControl_Button_Log_Ansehen {
            get {
                return ResourceManager.GetString("ZahlungsausgangslisteControl_Button_Log_Ansehen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Senden.
        /// </summary>
        public static string ZahlungsausgangslisteControl_Button_Senden {
            get {
                return ResourceManager.GetString("ZahlungsausgangslisteControl_Button_Senden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status:.
        /// </summary>
        public static string ZahlungsausgangslisteControl_Label_Status {
            get {
                return ResourceManager.GetString("ZahlungsausgangslisteControl_Label_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine zu sendenen Zahlungen vorhanden.
        /// </summary>
        public static string ZahlungsausgangslisteControl_ListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("ZahlungsausgangslisteControl_ListView_EmptyListMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es konnten keine Konten zum Senden gefunden werden.
        /// </summary>
        public static string ZahlungsausgangVorschauController_ShowDialog_Es_konnten_keine_Konten_zum_Senden_gefunden_werden {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauController_ShowDialog_Es_konnten_keine_Konten_zum_Senden_gefunden_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erstattung.
        /// </summary>
        public static string ZahlungsausgangVorschauDataSource_SaveZahlung_Erstattung {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauDataSource_SaveZahlung_Erstattung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Speichern der Ausgangszahlung:.
        /// </summary>
        public static string ZahlungsausgangVorschauDataSource_SaveZahlung_Fehler_beim_Speichern_der_Ausgangszahlung_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauDataSource_SaveZahlung_Fehler_beim_Speichern_der_Ausgangszahlung_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungsausgang: {0}.
        /// </summary>
        public static string ZahlungsausgangVorschauDataSource_SaveZahlung_Zahlungsausgang____0_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauDataSource_SaveZahlung_Zahlungsausgang____0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim Speichern der Kunden-Bankdaten ist ein Fehler aufgetreten.
        /// </summary>
        public static string ZahlungsausgangVorschauDataSource_SyncToDatabase_Beim_Speichern_der_Kunden_Bankdaten_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauDataSource_SyncToDatabase_Beim_Speichern_der_Kunden_Bankdaten_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim Speichern des Zahlungsausgangs ist ein Fehler aufgetreten.
        /// </summary>
        public static string ZahlungsausgangVorschauDataSource_SyncToDatabase_Beim_Speichern_des_Zahlungsausgangs_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauDataSource_SyncToDatabase_Beim_Speichern_des_Zahlungsausgangs_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empfängerdaten sind noch nicht vollständig.
        /// </summary>
        public static string ZahlungsausgangVorschauDataSource_SyncToDatabase_Empfängerdaten_sind_noch_nicht_vollständig {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauDataSource_SyncToDatabase_Empfängerdaten_sind_noch_nicht_vollständig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empfängerdaten sind noch nicht vollständig..
        /// </summary>
        public static string ZahlungsausgangVorschauDataSource_SyncToDatabase_Empfängerdaten_sind_noch_nicht_vollständig_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauDataSource_SyncToDatabase_Empfängerdaten_sind_noch_nicht_vollständig_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es konnte kein Zahlungskonto gefunden werden.
        /// </summary>
        public static string ZahlungsausgangVorschauDataSource_SyncToDatabase_Es_konnte_kein_Zahlungskonto_gefunden_werden {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauDataSource_SyncToDatabase_Es_konnte_kein_Zahlungskonto_gefunden_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es konnte kein Zahlungskonto gefunden werden..
        /// </summary>
        public static string ZahlungsausgangVorschauDataSource_SyncToDatabase_Es_konnte_kein_Zahlungskonto_gefunden_werden_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauDataSource_SyncToDatabase_Es_konnte_kein_Zahlungskonto_gefunden_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sie haben nicht die notwendigen Rechte um Ausgangszahlungen zu erzeugen!.
        /// </summary>
        public static string ZahlungsausgangVorschauDataSource_ZahlungsausgangVorschauDataSource_Sie_haben_nicht_die_notwendigen_Rechte_um_Ausgangszahlungen_zu_erzeugen_ {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauDataSource_ZahlungsausgangVorschauDataSource_Sie_haben_nicht_die" +
                        "_notwendigen_Rechte_um_Ausgangszahlungen_zu_erzeugen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abbrechen.
        /// </summary>
        public static string ZahlungsausgangVorschauForm_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauForm_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearbeiten.
        /// </summary>
        public static string ZahlungsausgangVorschauForm_Button_Footer_Bearbeiten {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauForm_Button_Footer_Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speichern.
        /// </summary>
        public static string ZahlungsausgangVorschauForm_Button_Footer_Speichern {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauForm_Button_Footer_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die angezeigten Vorgänge sind abzugleichende Zahlungsausgänge.
        /// </summary>
        public static string ZahlungsausgangVorschauForm_Header_HelpText {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauForm_Header_HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungsausgänge anzeigen.
        /// </summary>
        public static string ZahlungsausgangVorschauForm_Header_Text {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauForm_Header_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine zu sendenen Zahlungen vorhanden.
        /// </summary>
        public static string ZahlungsausgangVorschauForm_ListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauForm_ListView_EmptyListMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungsausgänge.
        /// </summary>
        public static string ZahlungsausgangVorschauForm_String_Text_Zahlungsausgaenge {
            get {
                return ResourceManager.GetString("ZahlungsausgangVorschauForm_String_Text_Zahlungsausgaenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abfrage der Nutzerrechte.
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Abfrage_der_Nutzerrechte {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Abfrage_der_Nutzerrechte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abfrage des Lizenzstatus.
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Abfrage_des_Lizenzstatus {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Abfrage_des_Lizenzstatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abgleichsmodul beendet.
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Abgleichsmodul_beendet {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Abgleichsmodul_beendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abgleichsmodul gestartet.
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Abgleichsmodul_gestartet {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Abgleichsmodul_gestartet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte haben Sie einen Augenblick Geduld, während die Umsätze zugeordnet werden..
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Bitte_haben_Sie_einen_Augenblick_Geduld__während_die_Umsätze_zugeordnet_werden_ {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Bitte_haben_Sie_einen_Augenblick_Geduld__währe" +
                        "nd_die_Umsätze_zugeordnet_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine zugreifbaren Konten gefunden.
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Keine_zugreifbaren_Konten_gefunden {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Keine_zugreifbaren_Konten_gefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konnte keine Sitzung für den Zahlungsabruf erzeugen!.
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Konnte_keine_Sitzung_für_den_Zahlungsabruf_erzeugen_ {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Konnte_keine_Sitzung_für_den_Zahlungsabruf_erze" +
                        "ugen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lizenzstatus okay.
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Lizenzstatus_okay {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Lizenzstatus_okay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nutzerrechte okay.
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Nutzerrechte_okay {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Nutzerrechte_okay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sitzung für den Abgleich aufbauen.
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Sitzung_für_den_Abgleich_aufbauen {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Sitzung_für_den_Abgleich_aufbauen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sitzung für den Abgleich aufgebaut.
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Sitzung_für_den_Abgleich_aufgebaut {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Sitzung_für_den_Abgleich_aufgebaut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsätze werden zugeordnet....
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Umsätze_werden_zugeordnet {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Umsätze_werden_zugeordnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vermutlich läuft auf einem anderen CYLATRO-Wawi-Client oder dem Worker gerade der Abgleich. Probieren Sie es in wenigen Minuten erneut..
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Vermutlich_läuft_auf_einem_anderen_CYLATRO_Wawi_Client_oder_dem_Worker_gerade_der_Abgleich__Probieren_Sie_es_in_wenigen_Minuten_erneut_ {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Vermutlich_läuft_auf_einem_anderen_CYLATRO_Wawi_Cl" +
                        "ient_oder_dem_Worker_gerade_der_Abgleich__Probieren_Sie_es_in_wenigen_Minuten_e" +
                        "rneut_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungsabgleich mit Fehlern abgebrochen.
        /// </summary>
        public static string ZahlungseingangAbrufService_Abgleichen_Zahlungsabgleich_mit_Fehlern_abgebrochen {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_Abgleichen_Zahlungsabgleich_mit_Fehlern_abgebrochen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der aktuelle Benutzer '{0}' ist nicht berechtigt, Zahlungen abzurufen!.
        /// </summary>
        public static string ZahlungseingangAbrufService_CheckRechte_Der_aktuelle_Benutzer__0__ist_nicht_berechtigt__Zahlungen_abzurufen_ {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_CheckRechte_Der_aktuelle_Benutzer__0__ist_nicht_berechtigt" +
                        "__Zahlungen_abzurufen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsatz beträgt 0 EUR und wurde ignoriert: '{0}').
        /// </summary>
        public static string ZahlungseingangAbrufService_DefekteUmsätzeEntfernen_Umsatz_beträgt_0_EUR_und_wurde_ignoriert___0_ {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_DefekteUmsätzeEntfernen_Umsatz_beträgt_0_EUR_und_wurde_ign" +
                        "oriert___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Benutzerinteraktion erforderlich: Das Konto wurde für den automatischen Abgleich gesperrt..
        /// </summary>
        public static string ZahlungseingangAbrufService_HandleException_Benutzerinteraktion_erforderlich__Das_Konto_wurde_für_den_automatischen_Abgleich_gesperrt_ {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_HandleException_Benutzerinteraktion_erforderlich__Das_Konto" +
                        "_wurde_für_den_automatischen_Abgleich_gesperrt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Abrufen der Umsätze.
        /// </summary>
        public static string ZahlungseingangAbrufService_HandleException_Fehler_beim_Abrufen_der_Umsätze {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_HandleException_Fehler_beim_Abrufen_der_Umsätze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Abruf der Umsätze.
        /// </summary>
        public static string ZahlungseingangAbrufService_KontenAbfragen_Fehler_beim_Abruf_der_Umsätze {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_KontenAbfragen_Fehler_beim_Abruf_der_Umsätze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsätze anhand der Transaktions-Id zu bestehenden Zahlungen zuordnen....
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeAnhandTransaktionsIdsZuordnen_Umsätze_anhand_der_Transaktions_Id_zu_bestehenden_Zahlungen_zuordnen {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeAnhandTransaktionsIdsZuordnen_Umsätze_anhand_der_Tr" +
                        "ansaktions_Id_zu_bestehenden_Zahlungen_zuordnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zuordnung abgeschlossen. {0} Umsätze zugeordnet.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeAnhandTransaktionsIdsZuordnen_Zuordnung_abgeschlossen____0__Umsätze_zugeordnet {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeAnhandTransaktionsIdsZuordnen_Zuordnung_abgeschlossen" +
                        "____0__Umsätze_zugeordnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Empfangen der Umsatzdetails vom Umsatz: '{0}'.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Fehler_beim_Empfangen_der_Umsatzdetails_vom_Umsatz___0_ {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Fehler_beim_Empfangen_der_Umsatzdet" +
                        "ails_vom_Umsatz___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Speichern der Umsatzdetails.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Fehler_beim_Speichern_der_Umsatzdetails {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Fehler_beim_Speichern_der_Umsatzdet" +
                        "ails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsatzdetails abgeschlossen.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Umsatzdetails_abgeschlossen {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Umsatzdetails_abgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsatzdetails abrufen.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Umsatzdetails_abrufen {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Umsatzdetails_abrufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsatzdetails für offene Umsätze abrufen.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Umsatzdetails_für_offene_Umsätze_abrufen {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Umsatzdetails_für_offene_Umsätze_ab" +
                        "rufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsatzdetails speichern.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Umsatzdetails_speichern {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeDetailsEmpfangen_Umsatzdetails_speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abgleich abgeschlossen. {0} Umsätze abgeholt.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeEmpfangen_Abgleich_abgeschlossen___0__Umsätze_abgeholt {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeEmpfangen_Abgleich_abgeschlossen___0__Umsätze_abgeho" +
                        "lt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Filtern der Umsätze.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeFiltern_Fehler_beim_Filtern_der_Umsätze {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeFiltern_Fehler_beim_Filtern_der_Umsätze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filtern der ungültigen Umsätze abgeschlossen. {0} Umsätze entfernt..
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeFiltern_Filtern_der_ungültigen_Umsätze_abgeschlossen____0__Umsätze_entfernt {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeFiltern_Filtern_der_ungültigen_Umsätze_abgeschlossen" +
                        "____0__Umsätze_entfernt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültige Umsätze filtern....
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeFiltern_Ungültige_Umsätze_filtern {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeFiltern_Ungültige_Umsätze_filtern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Filtern der Umsätze.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeFilternUnsichtbarkeit_Fehler_beim_Filtern_der_Umsätze {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeFilternUnsichtbarkeit_Fehler_beim_Filtern_der_Umsätze" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filtern nicht zuordnenbare Umsätze abgeschlossen. {0} Umsätze auf unsichtbar geschaltet..
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeFilternUnsichtbarkeit_Filtern_nicht_zuordnenbare_Umsätze_abgeschlossen____0__Umsätze_auf_unsichtbar_geschaltet {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeFilternUnsichtbarkeit_Filtern_nicht_zuordnenbare_Ums" +
                        "ätze_abgeschlossen____0__Umsätze_auf_unsichtbar_geschaltet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nicht zuordnenbare Umsätze filtern....
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeFilternUnsichtbarkeit_Nicht_zuordnenbare_Umsätze_filtern {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeFilternUnsichtbarkeit_Nicht_zuordnenbare_Umsätze_fi" +
                        "ltern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Speichern der Umsätze.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeSpeichern_Fehler_beim_Speichern_der_Umsätze {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeSpeichern_Fehler_beim_Speichern_der_Umsätze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsätze gespeichert.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeSpeichern_Umsätze_gespeichert {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeSpeichern_Umsätze_gespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsätze speichern.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeSpeichern_Umsätze_speichern {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeSpeichern_Umsätze_speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsätze zuordnen....
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeZuordnen_Umsätze_zuordnen {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeZuordnen_Umsätze_zuordnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsätze zuordnen abgeschlossen.
        /// </summary>
        public static string ZahlungseingangAbrufService_UmsätzeZuordnen_Umsätze_zuordnen_abgeschlossen {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_UmsätzeZuordnen_Umsätze_zuordnen_abgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine vorgemerkten Umsätze gefunden..
        /// </summary>
        public static string ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Keine_vorgemerkten_Umsätze_gefunden {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Keine_vorgemerkten_Umsätze_gefund" +
                        "en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Vorgemerkter Umsatz {0} auf gebuchten Umsatz {1} gematcht.
        /// </summary>
        public static string ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Vorgemerkter_Umsatz__0__auf_gebuchten_Umsatz__1__gematcht {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Vorgemerkter_Umsatz__0__auf_gebuc" +
                        "hten_Umsatz__1__gematcht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Vorgemerkter Umsatz {0} konnte nicht gematcht werden..
        /// </summary>
        public static string ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Vorgemerkter_Umsatz__0__konnte_nicht_gematcht_werden {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Vorgemerkter_Umsatz__0__konnte_ni" +
                        "cht_gematcht_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Vorgemerkter Umsatz {0} würde auf mehrere gebuchte Umsätze {1} matchen.
        /// </summary>
        public static string ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Vorgemerkter_Umsatz__0__würde_auf_mehrere_gebuchte_Umsätze__1__matchen_ {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Vorgemerkter_Umsatz__0__würde_auf" +
                        "_mehrere_gebuchte_Umsätze__1__matchen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zuordnung von vorgemerkten Umsätzen.
        /// </summary>
        public static string ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Zuordnung_von_vorgemerkten_Umsätzen {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Zuordnung_von_vorgemerkten_Umsätz" +
                        "en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zuordnung von vorgemerkten Umsätzen abgeschlossen..
        /// </summary>
        public static string ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Zuordnung_von_vorgemerkten_Umsätzen_abgeschlossen {
            get {
                return ResourceManager.GetString("ZahlungseingangAbrufService_VorgemerkteUmsätzeZuordnen_Zuordnung_von_vorgemerkten_Umsätz" +
                        "en_abgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status:.
        /// </summary>
        public static string ZahlungslisteControl_Label_Status {
            get {
                return ResourceManager.GetString("ZahlungslisteControl_Label_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine zu zuordnenden Umsätze vorhanden.
        /// </summary>
        public static string ZahlungslisteControl_ListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("ZahlungslisteControl_ListView_EmptyListMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlung.
        /// </summary>
        public static string ZahlungslisteControl_SplitButton_Zahlung {
            get {
                return ResourceManager.GetString("ZahlungslisteControl_SplitButton_Zahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auftrag öffnen.
        /// </summary>
        public static string ZahlungslisteControl_ToolStrip_Auftrag_Oeffnen {
            get {
                return ResourceManager.GetString("ZahlungslisteControl_ToolStrip_Auftrag_Oeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechnung öffnen.
        /// </summary>
        public static string ZahlungslisteControl_ToolStrip_Rechnung_Oeffnen {
            get {
                return ResourceManager.GetString("ZahlungslisteControl_ToolStrip_Rechnung_Oeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Laden/Parsen der Umsatzdaten im Zahlungsmodul &apos;{0}&apos;. Fehler: {1}.
        /// </summary>
        public static string Zahlungsmodul_Error_Deserialize {
            get {
                return ResourceManager.GetString("Zahlungsmodul_Error_Deserialize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logsitzung konnte nicht in der Datenbank abgeschlossen werden! Fehler: &apos;{0}&apos;.
        /// </summary>
        public static string ZahlungSqlLogTargetBase_Dispose_Logsitzung_konnte_nicht_in_der_Datenbank_abgeschlossen_werden___0_ {
            get {
                return ResourceManager.GetString("ZahlungSqlLogTargetBase_Dispose_Logsitzung_konnte_nicht_in_der_Datenbank_abgeschlossen_werden___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logsitzung konnte nicht in der Datenbank initialisiert werden! Fehler: &apos;{0}&apos;.
        /// </summary>
        public static string ZahlungSqlLogTargetBase_ZahlungSqlLogTargetBase_Logsitzung_konnte_nicht_in_der_Datenbank_initialisiert_werden___0_ {
            get {
                return ResourceManager.GetString("ZahlungSqlLogTargetBase_ZahlungSqlLogTargetBase_Logsitzung_konnte_nicht_in_der_Datenbank" +
                        "_initialisiert_werden___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abgleichen .
        /// </summary>
        public static string ZahlungsverwaltungController_Abgleichen_ {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungController_Abgleichen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler bei der automatischen Zuordnung der Umsätze.
        /// </summary>
        public static string ZahlungsverwaltungController_ActionAutomatischeZuweisungOnRun_Fehler_bei_der_automatischen_Zuordnung_der_Umsätze {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungController_ActionAutomatischeZuweisungOnRun_Fehler_bei_der_automatisc" +
                        "hen_Zuordnung_der_Umsätze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Umsatz wird bereits von einem anderen Benutzer bearbeitet! Er wird schreibgeschützt geöffnet..
        /// </summary>
        public static string ZahlungsverwaltungController_ActionManuellZuweisenOnRun_Der_Umsatz_wird_bereits_von_einem_anderen_Benutzer_bearbeitet__Er_wird_schreibgeschützt_geöffnet_ {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungController_ActionManuellZuweisenOnRun_Der_Umsatz_wird_bereits_von_ein" +
                        "em_anderen_Benutzer_bearbeitet__Er_wird_schreibgeschützt_geöffnet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte haben Sie einen Augenblick Geduld, während die Zahlungen gesendet werden..
        /// </summary>
        public static string ZahlungsverwaltungController_ActionZahlungsausgangSendenOnRun_Bitte_haben_Sie_einen_Augenblick_Geduld__während_die_Zahlungen_gesendet_werden_ {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungController_ActionZahlungsausgangSendenOnRun_Bitte_haben_Sie_einen_Aug" +
                        "enblick_Geduld__während_die_Zahlungen_gesendet_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungen werden gesendet.
        /// </summary>
        public static string ZahlungsverwaltungController_ActionZahlungsausgangSendenOnRun_Zahlungen_werden_gesendet {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungController_ActionZahlungsausgangSendenOnRun_Zahlungen_werden_gesendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sie besitzen keine ausreichenden Rechte!.
        /// </summary>
        public static string ZahlungsverwaltungController_MessageBox_Keine_Rechte {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungController_MessageBox_Keine_Rechte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte haben Sie einen Augenblick Geduld, während die Umsätze zugeordnet werden..
        /// </summary>
        public static string ZahlungsverwaltungController_String_Geduld {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungController_String_Geduld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsätze zuordnen abgeschlossen.
        /// </summary>
        public static string ZahlungsverwaltungController_String_Umsaetze_Abgeschlossen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungController_String_Umsaetze_Abgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsätze werden zugeordnet....
        /// </summary>
        public static string ZahlungsverwaltungController_String_Umsaetze_Werden_Zugeordnet {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungController_String_Umsaetze_Werden_Zugeordnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsätze zuordnen.
        /// </summary>
        public static string ZahlungsverwaltungController_String_Umsaetze_Zuordnen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungController_String_Umsaetze_Zuordnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logbuch.
        /// </summary>
        public static string ZahlungsverwaltungForm_Button_Logbuch {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_Button_Logbuch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manuellen Zeitraum angeben und abgleichen....
        /// </summary>
        public static string ZahlungsverwaltungForm_RefreshAbgleichenButton_DropDownItem_ManuellenZeitraumAngebenUndAbgleichen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_RefreshAbgleichenButton_DropDownItem_ManuellenZeitraumAngebenUndAbgleichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standardabgleich.
        /// </summary>
        public static string ZahlungsverwaltungForm_RefreshAbgleichenButton_DropDownItem_Standardabgleich {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_RefreshAbgleichenButton_DropDownItem_Standardabgleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konten.
        /// </summary>
        public static string ZahlungsverwaltungForm_RefreshTree_Konten {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_RefreshTree_Konten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsätze.
        /// </summary>
        public static string ZahlungsverwaltungForm_RefreshTree_Umsätze {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_RefreshTree_Umsätze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungen.
        /// </summary>
        public static string ZahlungsverwaltungForm_RefreshTree_Zahlungen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_RefreshTree_Zahlungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zahlungsausgänge.
        /// </summary>
        public static string ZahlungsverwaltungForm_RefreshTree_Zahlungsausgänge {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_RefreshTree_Zahlungsausgänge", resourceCulture);
            }
        }
    }
}
