namespace melveFen.Forms.Verkaufsverwaltung.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder.
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public class VerkaufsverwaltungResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VerkaufsverwaltungResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Verkaufsverwaltung.Resources.VerkaufsverwaltungResources", typeof(VerkaufsverwaltungResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Auftrag_Button_GutscheinErneutAusgeben {
            get {
                return ResourceManager.GetString("Auftrag_Button_GutscheinErneutAusgeben", resourceCulture);
            }
        }
        
        public static string Auftrag_Kontextmenue_AuftragEckdatenBerechnen {
            get {
                return ResourceManager.GetString("Auftrag_Kontextmenue_AuftragEckdatenBerechnen", resourceCulture);
            }
        }
        
        public static string Auftrag_Kontextmenue_RechnungErstellen {
            get {
                return ResourceManager.GetString("Auftrag_Kontextmenue_RechnungErstellen", resourceCulture);
            }
        }
        
        public static string Auftrag_Kontextmenue_RechnungErstellen_MitVorschau {
            get {
                return ResourceManager.GetString("Auftrag_Kontextmenue_RechnungErstellen_MitVorschau", resourceCulture);
            }
        }
        
        public static string Auftrag_Kontextmenue_RechnungErstellen_OhneVorschau {
            get {
                return ResourceManager.GetString("Auftrag_Kontextmenue_RechnungErstellen_OhneVorschau", resourceCulture);
            }
        }
        
        public static string Auftrag_Kontextmenue_RechnungErstellen_OhneVorschauMitAusgabe {
            get {
                return ResourceManager.GetString("Auftrag_Kontextmenue_RechnungErstellen_OhneVorschauMitAusgabe", resourceCulture);
            }
        }
        
        public static string Auftrag_ToolStrip_GutscheinErneutAusgeben {
            get {
                return ResourceManager.GetString("Auftrag_ToolStrip_GutscheinErneutAusgeben", resourceCulture);
            }
        }
        
        public static string AuftragActionService_LieferadresseBearbeiten_Subtitel {
            get {
                return ResourceManager.GetString("AuftragActionService_LieferadresseBearbeiten_Subtitel", resourceCulture);
            }
        }
        
        public static string AuftragActionService_LieferadresseBearbeiten_Titel {
            get {
                return ResourceManager.GetString("AuftragActionService_LieferadresseBearbeiten_Titel", resourceCulture);
            }
        }
        
        public static string AuftragActionService_PrioritaetAendern_Es_wurde_kein_Auftrag_markiert_ {
            get {
                return ResourceManager.GetString("AuftragActionService_PrioritaetAendern_Es_wurde_kein_Auftrag_markiert_", resourceCulture);
            }
        }
        
        public static string AuftragActionService_RechnungsadresseBearbeiten_Subtitel {
            get {
                return ResourceManager.GetString("AuftragActionService_RechnungsadresseBearbeiten_Subtitel", resourceCulture);
            }
        }
        
        public static string AuftragActionService_RechnungsadresseBearbeiten_Titel {
            get {
                return ResourceManager.GetString("AuftragActionService_RechnungsadresseBearbeiten_Titel", resourceCulture);
            }
        }
        
        public static string AuftragActionService_ZurRechnungserstellungFreigeben_ {
            get {
                return ResourceManager.GetString("AuftragActionService_ZurRechnungserstellungFreigeben_", resourceCulture);
            }
        }
        
        public static string AuftragActionService_ZurRechnungserstellungFreigeben_Amazon_VCS_Auftrag_wurde_zur_eigenen_Rechnungserstellung_freigegeben__Interne_Nummer___0_ {
            get {
                return ResourceManager.GetString("AuftragActionService_ZurRechnungserstellungFreigeben_Amazon_VCS_Auftrag_wurde_zur_eigenen_Rechnungserstellung_freigegeben__Interne_Nummer___0_", resourceCulture);
            }
        }
        
        public static string AuftragActionService_ZurRechnungserstellungFreigeben_Amazon_VCS_Aufträge_wurden_zur_eigenen_Rechnungserstellung_freigegeben__Interne_Nummern___0_ {
            get {
                return ResourceManager.GetString("AuftragActionService_ZurRechnungserstellungFreigeben_Amazon_VCS_Aufträge_wurden_zur_eigenen_Rechnungserstellung_freigegeben__Interne_Nummern___0_", resourceCulture);
            }
        }
        
        public static string AuftragActionService_ZurRechnungserstellungFreigeben_Es_wurden_keine_Amazon_VCS_Aufträge_ausgewählt_ {
            get {
                return ResourceManager.GetString("AuftragActionService_ZurRechnungserstellungFreigeben_Es_wurden_keine_Amazon_VCS_Aufträge_ausgewählt_", resourceCulture);
            }
        }
        
        public static string AuftragLoeschenService_Loeschen_Es_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("AuftragLoeschenService_Loeschen_Es_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string AuftragslisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_ {
            get {
                return ResourceManager.GetString("AuftragslisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_", resourceCulture);
            }
        }
        
        public static string Auszahlung_Gutschein_KeinVariablerGutschein {
            get {
                return ResourceManager.GetString("Auszahlung_Gutschein_KeinVariablerGutschein", resourceCulture);
            }
        }
        
        public static string Auszahlung_Gutschein_KeinVariablerGutschein_Button_Einstellungen {
            get {
                return ResourceManager.GetString("Auszahlung_Gutschein_KeinVariablerGutschein_Button_Einstellungen", resourceCulture);
            }
        }
        
        public static string Auszahlung_Gutschein_KeinVariablerGutschein_Titel {
            get {
                return ResourceManager.GetString("Auszahlung_Gutschein_KeinVariablerGutschein_Titel", resourceCulture);
            }
        }
        
        public static string Auszahlung_Gutschein_Sicherheitsabfrage {
            get {
                return ResourceManager.GetString("Auszahlung_Gutschein_Sicherheitsabfrage", resourceCulture);
            }
        }
        
        public static string Auszahlung_Gutschein_Sicherheitsabfrage_Button_ErstellenVersenden {
            get {
                return ResourceManager.GetString("Auszahlung_Gutschein_Sicherheitsabfrage_Button_ErstellenVersenden", resourceCulture);
            }
        }
        
        public static string Auszahlung_Gutschein_Sicherheitsabfrage_Titel {
            get {
                return ResourceManager.GetString("Auszahlung_Gutschein_Sicherheitsabfrage_Titel", resourceCulture);
            }
        }
        
        public static string Auszahlung_Gutschein_UngueltigerGutschein {
            get {
                return ResourceManager.GetString("Auszahlung_Gutschein_UngueltigerGutschein", resourceCulture);
            }
        }
        
        public static string Auszahlung_Gutschein_UngueltigerGutschein_Titel {
            get {
                return ResourceManager.GetString("Auszahlung_Gutschein_UngueltigerGutschein_Titel", resourceCulture);
            }
        }
        
        public static string Externer_Beleg_Button_Amazon_Uebersicht_Oeffnen {
            get {
                return ResourceManager.GetString("Externer_Beleg_Button_Amazon_Uebersicht_Oeffnen", resourceCulture);
            }
        }
        
        public static string Externer_Beleg_Button_ExternerBeleg {
            get {
                return ResourceManager.GetString("Externer_Beleg_Button_ExternerBeleg", resourceCulture);
            }
        }
        
        public static string Externer_Beleg_Button_ExternerBeleg_Oeffnen {
            get {
                return ResourceManager.GetString("Externer_Beleg_Button_ExternerBeleg_Oeffnen", resourceCulture);
            }
        }
        
        public static string Externer_Beleg_Button_ExternerBeleg_SteuerklasseSteuerschluesselAktualisieren {
            get {
                return ResourceManager.GetString("Externer_Beleg_Button_ExternerBeleg_SteuerklasseSteuerschluesselAktualisieren", resourceCulture);
            }
        }
        
        public static string Externer_Beleg_GroupBox_Positionen {
            get {
                return ResourceManager.GetString("Externer_Beleg_GroupBox_Positionen", resourceCulture);
            }
        }
        
        public static string FilterControl_InitializeLocalizations_Kunde {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Kunde", resourceCulture);
            }
        }
        
        public static string FilterControl_InitializeLocalizations_Position {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Position", resourceCulture);
            }
        }
        
        public static string FilterControl_InitializeLocalizations_Vorgang {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Vorgang", resourceCulture);
            }
        }
        
        public static string RechnungActionService_RechnungskorrekturErstellen_Die_ausgewählte_Rechnung_befindet_sich_noch_im_Status__Entwurf___Wollen_Sie_die_Rechnung_festschreiben_und_eine_Rechnungskorrektur_erstellen_ {
            get {
                return ResourceManager.GetString("RechnungActionService_RechnungskorrekturErstellen_Die_ausgewählte_Rechnung_befindet_sich_noch_im_Status__Entwurf___Wollen_Sie_die_Rechnung_festschreiben_und_eine_Rechnungskorrektur_erstellen_", resourceCulture);
            }
        }
        
        public static string RechnungActionService_RechnungskorrekturErstellen_Es_sind_noch_offene_Picklisten_vorhanden__Die_Rechnungskorrektur_kann_nicht_erstellt_werden_ {
            get {
                return ResourceManager.GetString("RechnungActionService_RechnungskorrekturErstellen_Es_sind_noch_offene_Picklisten_vorhanden__Die_Rechnungskorrektur_kann_nicht_erstellt_werden_", resourceCulture);
            }
        }
        
        public static string RechnungActionService_RechnungskorrekturErstellen_Zur_Rechnung___0___kann_keine_Rechnungskorrektur_erstellt_werden__da_es_sich_um_eine_externe_Rechnung_handelt_ {
            get {
                return ResourceManager.GetString("RechnungActionService_RechnungskorrekturErstellen_Zur_Rechnung___0___kann_keine_Rechnungskorrektur_erstellt_werden__da_es_sich_um_eine_externe_Rechnung_handelt_", resourceCulture);
            }
        }
        
        public static string RechnungActionService_Sepa_SEPA_Lastschrift {
            get {
                return ResourceManager.GetString("RechnungActionService_Sepa_SEPA_Lastschrift", resourceCulture);
            }
        }
        
        public static string RechnungLoeschenService_AddResultMessage_Die_Rechnung_kann_nicht_gelöscht_werden__da_sie_eine_andere_Rechnung_korrigiert_ {
            get {
                return ResourceManager.GetString("RechnungLoeschenService_AddResultMessage_Die_Rechnung_kann_nicht_gelöscht_werden__da_sie_eine_andere_Rechnung_korrigiert_", resourceCulture);
            }
        }
        
        public static string RechnungLoeschenService_AddResultMessage_Rechnung__0____Auftrag_darf_nicht_verändert_werden_ {
            get {
                return ResourceManager.GetString("RechnungLoeschenService_AddResultMessage_Rechnung__0____Auftrag_darf_nicht_verändert_werden_", resourceCulture);
            }
        }
        
        public static string RechnungLoeschenService_AddResultMessage_Rechnung__0____Es_ist_beim_Löschen_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("RechnungLoeschenService_AddResultMessage_Rechnung__0____Es_ist_beim_Löschen_ein_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        public static string RechnungLoeschenService_AddResultMessage_Rechnung__0____Externe_Rechnung_existiert_ {
            get {
                return ResourceManager.GetString("RechnungLoeschenService_AddResultMessage_Rechnung__0____Externe_Rechnung_existiert_", resourceCulture);
            }
        }
        
        public static string RechnungLoeschenService_AddResultMessage_Rechnung__0____Rechnung_ist_kein_Rechnungsentwurf_ {
            get {
                return ResourceManager.GetString("RechnungLoeschenService_AddResultMessage_Rechnung__0____Rechnung_ist_kein_Rechnungsentwurf_", resourceCulture);
            }
        }
        
        public static string RechnungLoeschenService_AddResultMessage_Rechnung__0____Sie_haben_nicht_das_Recht__Rechnungen_zu_löschen_ {
            get {
                return ResourceManager.GetString("RechnungLoeschenService_AddResultMessage_Rechnung__0____Sie_haben_nicht_das_Recht__Rechnungen_zu_löschen_", resourceCulture);
            }
        }
        
        public static string RechnungLoeschenService_AddResultMessage_Rechnung__0____Sie_haben_nicht_das_Recht__Rechnungskorrekturen_zu_löschen_ {
            get {
                return ResourceManager.GetString("RechnungLoeschenService_AddResultMessage_Rechnung__0____Sie_haben_nicht_das_Recht__Rechnungskorrekturen_zu_löschen_", resourceCulture);
            }
        }
        
        public static string RechnungLoeschenService_AddResultMessage_Rechnung__0____Zahlung_existiert_ {
            get {
                return ResourceManager.GetString("RechnungLoeschenService_AddResultMessage_Rechnung__0____Zahlung_existiert_", resourceCulture);
            }
        }
        
        public static string RechnungLoeschenService_AddResultMessage_Rechnung__0____Zahlung_zu_Rechnungskorrektur_existiert_ {
            get {
                return ResourceManager.GetString("RechnungLoeschenService_AddResultMessage_Rechnung__0____Zahlung_zu_Rechnungskorrektur_existiert_", resourceCulture);
            }
        }
        
        public static string RechnungLoeschenService_LoeschenOhneAuftraege_Folgende_Rechnungen_können_nicht_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("RechnungLoeschenService_LoeschenOhneAuftraege_Folgende_Rechnungen_können_nicht_gelöscht_werden_", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Es_ist_beim_Löschen_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Es_ist_beim_Löschen_ein_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Rechnung_wurde_extern_erstellt_ {
            get {
                return ResourceManager.GetString("RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Rechnung_wurde_extern_erstellt_", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Rechnungskorrektur_ist_kein_Rechnungskorrekturentwurf_ {
            get {
                return ResourceManager.GetString("RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Rechnungskorrektur_ist_kein_Rechnungskorrekturentwurf_", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Sie_besitzen_nicht_das_Recht__Rechnungskorrekturen_zu_löschen_ {
            get {
                return ResourceManager.GetString("RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Sie_besitzen_nicht_das_Recht__Rechnungskorrekturen_zu_löschen_", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Zahlung_existiert_ {
            get {
                return ResourceManager.GetString("RechnungskorrekturActionService_AddResultMessage_Rechnungskorrektur__0____Zahlung_existiert_", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturActionService_AusgangszahlungErzeugen_Es_existiert_keine_Rechnungskorrektur___0_ {
            get {
                return ResourceManager.GetString("RechnungskorrekturActionService_AusgangszahlungErzeugen_Es_existiert_keine_Rechnungskorrektur___0_", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturActionService_AusgangszahlungErzeugen_Es_wurden_keine_offenen_Zahlungseingänge_gefunden {
            get {
                return ResourceManager.GetString("RechnungskorrekturActionService_AusgangszahlungErzeugen_Es_wurden_keine_offenen_Zahlungseingänge_gefunden", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturActionService_AusgangszahlungErzeugenGutschein_Es_existiert_keine_Rechnungskorrektur___0_ {
            get {
                return ResourceManager.GetString("RechnungskorrekturActionService_AusgangszahlungErzeugenGutschein_Es_existiert_keine_Rechnungskorrektur___0_", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturActionService_Loeschen_Folgende_Rechnungskorrekturen_können_nicht_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("RechnungskorrekturActionService_Loeschen_Folgende_Rechnungskorrekturen_können_nicht_gelöscht_werden_", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_ {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations__Ausgabe {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations__Ausgabe", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Alle_Nachrichten {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Alle_Nachrichten", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Artikel_öffnen {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Artikel_öffnen", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Ausgangszahlung_erzeugen {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Ausgangszahlung_erzeugen", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Erneut_an_Amazon_senden {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Erneut_an_Amazon_senden", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Erstellen {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Erstellen", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Festschreiben {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Festschreiben", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Gutschein {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Gutschein", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Gutscheine_entwerten {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Gutscheine_entwerten", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Keine_Einträge_vorhanden_ {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Keine_Einträge_vorhanden_", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Kunde {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Kunde", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Kundenstatistik___ {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Kundenstatistik___", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Lieferadresse_in_Zwischenablage_kopieren {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Lieferadresse_in_Zwischenablage_kopieren", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Löschen {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Löschen", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Nachricht_an_Kunde___ {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Nachricht_an_Kunde___", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Nachricht_an_Kunden_senden {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Nachricht_an_Kunden_senden", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Öffnen {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Öffnen", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Rechnung_öffnen {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Rechnung_öffnen", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Rechnungsadresse_in_Zwischenablage_kopieren {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Rechnungsadresse_in_Zwischenablage_kopieren", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Rechnungskorrektur {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Rechnungskorrektur", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Storno___ {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Storno___", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Wareneingang___ {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Wareneingang___", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Workflow_Ereignis_auslösen {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Workflow_Ereignis_auslösen", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Zahlung___ {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Zahlung___", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturlisteControl_InitializeLocalizations_Zahlungsabgleich {
            get {
                return ResourceManager.GetString("RechnungskorrekturlisteControl_InitializeLocalizations_Zahlungsabgleich", resourceCulture);
            }
        }
        
        public static string RechnungskorrekturViewModel_Rechnungskorrekturnummer_Entwurf {
            get {
                return ResourceManager.GetString("RechnungskorrekturViewModel_Rechnungskorrekturnummer_Entwurf", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_ActionDataCompletedOnRunAsync_Offen___0_F2___1_ {
            get {
                return ResourceManager.GetString("RechnungslisteControl_ActionDataCompletedOnRunAsync_Offen___0_F2___1_", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_ {
            get {
                return ResourceManager.GetString("RechnungslisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_", resourceCulture);
            }
        }

        public static string ExterneBeleglisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_ {
            get {
                return ResourceManager.GetString("ExterneBeleglisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_", resourceCulture);
            }
        }

        public static string RechnungslisteControl_InitializeLocalizations__Ausgabe {
            get {
                return ResourceManager.GetString("RechnungslisteControl_InitializeLocalizations__Ausgabe", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_InitializeLocalizations_Keine_Einträge_vorhanden_ {
            get {
                return ResourceManager.GetString("RechnungslisteControl_InitializeLocalizations_Keine_Einträge_vorhanden_", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_InitializeLocalizations_Kunde {
            get {
                return ResourceManager.GetString("RechnungslisteControl_InitializeLocalizations_Kunde", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_InitializeLocalizations_Nachricht_an_Kunde___ {
            get {
                return ResourceManager.GetString("RechnungslisteControl_InitializeLocalizations_Nachricht_an_Kunde___", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_InitializeLocalizations_Rechnung {
            get {
                return ResourceManager.GetString("RechnungslisteControl_InitializeLocalizations_Rechnung", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_InitializeLocalizations_Rechnungskorrektur___ {
            get {
                return ResourceManager.GetString("RechnungslisteControl_InitializeLocalizations_Rechnungskorrektur___", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_InitializeLocalizations_SEPA___ {
            get {
                return ResourceManager.GetString("RechnungslisteControl_InitializeLocalizations_SEPA___", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_InitializeLocalizations_Storno {
            get {
                return ResourceManager.GetString("RechnungslisteControl_InitializeLocalizations_Storno", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_InitializeLocalizations_Versandinfo___ {
            get {
                return ResourceManager.GetString("RechnungslisteControl_InitializeLocalizations_Versandinfo___", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_InitializeLocalizations_Workflow_Ereignis_auslösen {
            get {
                return ResourceManager.GetString("RechnungslisteControl_InitializeLocalizations_Workflow_Ereignis_auslösen", resourceCulture);
            }
        }
        
        public static string RechnungslisteControl_InitializeLocalizations_Zahlung___ {
            get {
                return ResourceManager.GetString("RechnungslisteControl_InitializeLocalizations_Zahlung___", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_ {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations__Ausgabe {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations__Ausgabe", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations_Alle_Nachrichten {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations_Alle_Nachrichten", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations_Artikel_öffnen {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations_Artikel_öffnen", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations_Keine_Einträge_vorhanden_ {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations_Keine_Einträge_vorhanden_", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations_Kunde {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations_Kunde", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations_Kundenstatistik___ {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations_Kundenstatistik___", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations_Lieferadresse_in_Zwischenablage_kopieren {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations_Lieferadresse_in_Zwischenablage_kopieren", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations_Nachricht_an_Kunde___ {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations_Nachricht_an_Kunde___", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations_Nachricht_an_Kunden_senden {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations_Nachricht_an_Kunden_senden", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations_Öffnen {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations_Öffnen", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations_Rechnungsadresse_in_Zwischenablage_kopieren {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations_Rechnungsadresse_in_Zwischenablage_kopieren", resourceCulture);
            }
        }
        
        public static string StornobeleglisteControl_InitializeLocalizations_Stornobeleg_öffnen {
            get {
                return ResourceManager.GetString("StornobeleglisteControl_InitializeLocalizations_Stornobeleg_öffnen", resourceCulture);
            }
        }
        
        public static string Verkauf_AbonnementHinweiseControl_Button_Anmerkungen_Bearbeiten {
            get {
                return ResourceManager.GetString("Verkauf_AbonnementHinweiseControl_Button_Anmerkungen_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Verkauf_AbonnementHinweiseControl_Button_Anmerkungen_Speichern {
            get {
                return ResourceManager.GetString("Verkauf_AbonnementHinweiseControl_Button_Anmerkungen_Speichern", resourceCulture);
            }
        }
        
        public static string Verkauf_AbonnementHinweiseControl_Button_Kundenkommentar_Bearbeiten {
            get {
                return ResourceManager.GetString("Verkauf_AbonnementHinweiseControl_Button_Kundenkommentar_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Verkauf_AbonnementHinweiseControl_Button_Kundenkommentar_Speichern {
            get {
                return ResourceManager.GetString("Verkauf_AbonnementHinweiseControl_Button_Kundenkommentar_Speichern", resourceCulture);
            }
        }
        
        public static string Verkauf_AbonnementHinweiseControl_Groupbox_Anmerkungen {
            get {
                return ResourceManager.GetString("Verkauf_AbonnementHinweiseControl_Groupbox_Anmerkungen", resourceCulture);
            }
        }
        
        public static string Verkauf_AbonnementHinweiseControl_Groupbox_Kundenkommentar {
            get {
                return ResourceManager.GetString("Verkauf_AbonnementHinweiseControl_Groupbox_Kundenkommentar", resourceCulture);
            }
        }
        
        public static string Verkauf_AuftragHinweiseControl_Button_Anmerkungen_Bearbeiten {
            get {
                return ResourceManager.GetString("Verkauf_AuftragHinweiseControl_Button_Anmerkungen_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Verkauf_AuftragHinweiseControl_Button_Anmerkungen_Speichern {
            get {
                return ResourceManager.GetString("Verkauf_AuftragHinweiseControl_Button_Anmerkungen_Speichern", resourceCulture);
            }
        }
        
        public static string Verkauf_AuftragHinweiseControl_Button_Kundenkommentar_Bearbeiten {
            get {
                return ResourceManager.GetString("Verkauf_AuftragHinweiseControl_Button_Kundenkommentar_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Verkauf_AuftragHinweiseControl_Button_Kundenkommentar_Speichern {
            get {
                return ResourceManager.GetString("Verkauf_AuftragHinweiseControl_Button_Kundenkommentar_Speichern", resourceCulture);
            }
        }
        
        public static string Verkauf_AuftragHinweiseControl_Groupbox_Anmerkungen {
            get {
                return ResourceManager.GetString("Verkauf_AuftragHinweiseControl_Groupbox_Anmerkungen", resourceCulture);
            }
        }
        
        public static string Verkauf_AuftragHinweiseControl_Groupbox_Kundenkommentar {
            get {
                return ResourceManager.GetString("Verkauf_AuftragHinweiseControl_Groupbox_Kundenkommentar", resourceCulture);
            }
        }
        
        public static string Verkauf_Auftragsliste_Prioritaet_Hoch {
            get {
                return ResourceManager.GetString("Verkauf_Auftragsliste_Prioritaet_Hoch", resourceCulture);
            }
        }
        
        public static string Verkauf_Auftragsliste_Prioritaet_Niedrig {
            get {
                return ResourceManager.GetString("Verkauf_Auftragsliste_Prioritaet_Niedrig", resourceCulture);
            }
        }
        
        public static string Verkauf_Auftragsliste_Prioritaet_Normal {
            get {
                return ResourceManager.GetString("Verkauf_Auftragsliste_Prioritaet_Normal", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Auf_Einkaufsliste_Setzen {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Auf_Einkaufsliste_Setzen", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Ausgabe {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Ausgabe", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Ausliefern {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Ausliefern", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Gutscheine_Erneut_Ausgeben {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Gutscheine_Erneut_Ausgeben", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Kunde {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Kunde", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Schnellversand {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Schnellversand", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Sofortauftrag {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Sofortauftrag", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Storno {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Storno", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Versandinfo {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Versandinfo", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Workflow_Ereignis_Ausloesen {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Workflow_Ereignis_Ausloesen", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Zahlung {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Zahlung", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Auftrag_Zusammenfassen {
            get {
                return ResourceManager.GetString("Verkauf_Button_Auftrag_Zusammenfassen", resourceCulture);
            }
        }
        
        public static string Verkauf_Button_Rechnung_Erstellen {
            get {
                return ResourceManager.GetString("Verkauf_Button_Rechnung_Erstellen", resourceCulture);
            }
        }
        
        public static string Verkauf_Groupbox_Auftrag_Amazon_Storno_Informationen {
            get {
                return ResourceManager.GetString("Verkauf_Groupbox_Auftrag_Amazon_Storno_Informationen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Abonnements {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Abonnements", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Abonnements_AbgelaufenTeilweise {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Abonnements_AbgelaufenTeilweise", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Abonnements_AbgelaufenVollstaendig {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Abonnements_AbgelaufenVollstaendig", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Abonnements_Faellige {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Abonnements_Faellige", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Abonnements_Faellige_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Abonnements_Faellige_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Abonnements_MitAuftrag {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Abonnements_MitAuftrag", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Abonnements_OhneAuftrag {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Abonnements_OhneAuftrag", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Abonnements_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Abonnements_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Angebote {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Angebote", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Angebote_Ausgegeben {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Angebote_Ausgegeben", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Angebote_Ausgegeben_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Angebote_Ausgegeben_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Angebote_MitAuftrag {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Angebote_MitAuftrag", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Angebote_MitAuftrag_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Angebote_MitAuftrag_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Angebote_OhneAuftrag {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Angebote_OhneAuftrag", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Angebote_OhneAuftrag_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Angebote_OhneAuftrag_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Angebote_Storniert {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Angebote_Storniert", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Angebote_Storniert_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Angebote_Storniert_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Angebote_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Angebote_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Bezahlt {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Bezahlt", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Bezahlt_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Bezahlt_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_ExterneRechnung {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_ExterneRechnung", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_ExterneRechnung_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_ExterneRechnung_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Fehlerhaft {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Fehlerhaft", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Fehlerhaft_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Fehlerhaft_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_KomplettGeliefert {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_KomplettGeliefert", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_KomplettGeliefert_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_KomplettGeliefert_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_MitRechnungUnvollstaendig {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_MitRechnungUnvollstaendig", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_MitRechnungUnvollstaendig_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_MitRechnungUnvollstaendig_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_MitRechnungVollstaendig {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_MitRechnungVollstaendig", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_MitRechnungVollstaendig_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_MitRechnungVollstaendig_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_NichtBezahlt {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_NichtBezahlt", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_NichtBezahlt_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_NichtBezahlt_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_NichtGeliefert {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_NichtGeliefert", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_NichtGeliefert_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_NichtGeliefert_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_OhneRechnung {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_OhneRechnung", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_OhneRechnung_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_OhneRechnung_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Pending {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Pending", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Pending_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Pending_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Storniert {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Storniert", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Storniert_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Storniert_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Umtauschauftraege {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Umtauschauftraege", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Umtauschauftraege_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Umtauschauftraege_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Zurueckgehalten {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Zurueckgehalten", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Auftraege_Zurueckgehalten_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Auftraege_Zurueckgehalten_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Externe_Belege {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Externe_Belege", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Externe_Belege_Rechnungen {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Externe_Belege_Rechnungen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Externe_Belege_Rechnungen_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Externe_Belege_Rechnungen_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Externe_Belege_Rechnungskorrekturen {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Externe_Belege_Rechnungskorrekturen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Externe_Belege_Rechnungskorrekturen_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Externe_Belege_Rechnungskorrekturen_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Externe_Belege_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Externe_Belege_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Externe_Belege_Vernichtungsbelege {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Externe_Belege_Vernichtungsbelege", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Externe_Belege_Vernichtungsbelege_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Externe_Belege_Vernichtungsbelege_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen_Angemahnt {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen_Angemahnt", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen_Angemahnt_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen_Angemahnt_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen_Bezahlt {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen_Bezahlt", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen_Bezahlt_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen_Bezahlt_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen_Entwuerfe {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen_Entwuerfe", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen_Entwuerfe_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen_Entwuerfe_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen_NichtBezahlt {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen_NichtBezahlt", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen_NichtBezahlt_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen_NichtBezahlt_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen_Storniert {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen_Storniert", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen_Storniert_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen_Storniert_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungen_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungen_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungskorrekturen {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungskorrekturen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungskorrekturen_Entwuerfe {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungskorrekturen_Entwuerfe", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungskorrekturen_Entwuerfe_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungskorrekturen_Entwuerfe_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungskorrekturen_MitRechnungsbezug {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungskorrekturen_MitRechnungsbezug", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungskorrekturen_MitRechnungsbezug_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungskorrekturen_MitRechnungsbezug_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungskorrekturen_OhneRechnungsbezug {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungskorrekturen_OhneRechnungsbezug", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungskorrekturen_OhneRechnungsbezug_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungskorrekturen_OhneRechnungsbezug_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungskorrekturen_Storniert {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungskorrekturen_Storniert", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungskorrekturen_Storniert_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungskorrekturen_Storniert_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Rechnungskorrekturen_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Rechnungskorrekturen_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Stornobelege {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Stornobelege", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Stornobelege_Rechnung {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Stornobelege_Rechnung", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Stornobelege_Rechnung_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Stornobelege_Rechnung_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Stornobelege_Rechnungskorrektur {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Stornobelege_Rechnungskorrektur", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Stornobelege_Rechnungskorrektur_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Stornobelege_Rechnungskorrektur_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kategorie_Stornobelege_Tooltip {
            get {
                return ResourceManager.GetString("Verkauf_Kategorie_Stornobelege_Tooltip", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Aufrag_Offene_Menge_In_Neuen_Auftrag_Teilen_Manuell {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Aufrag_Offene_Menge_In_Neuen_Auftrag_Teilen_Manuell", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Alle_Nachrichten {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Alle_Nachrichten", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Artikel_Auf_Einkaufsliste {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Artikel_Auf_Einkaufsliste", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Artikel_Oeffnen {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Artikel_Oeffnen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Bearbeiten {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Bearbeiter_Wechseln {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Bearbeiter_Wechseln", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Duplizieren {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Duplizieren", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Duplizieren_Als_Abonnement {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Duplizieren_Als_Abonnement", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Duplizieren_Als_Angebot {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Duplizieren_Als_Angebot", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Duplizieren_Als_Auftrag {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Duplizieren_Als_Auftrag", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Eckdaten_Berechnen {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Eckdaten_Berechnen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Einkaufsliste_Auftragsmenge {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Einkaufsliste_Auftragsmenge", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Einkaufsliste_Fehlbestand_Des_Auftrags {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Einkaufsliste_Fehlbestand_Des_Auftrags", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Einkaufsliste_Offene_Auftragsmenge {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Einkaufsliste_Offene_Auftragsmenge", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Farbe {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Farbe", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Farbe_Entfernen {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Farbe_Entfernen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Fuer_Rechnungserstellung_Freigeben {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Fuer_Rechnungserstellung_Freigeben", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Im_SellerCentral_Oeffnen {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Im_SellerCentral_Oeffnen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Kunde_Oeffnen {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Kunde_Oeffnen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Kundenstatistik {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Kundenstatistik", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Lieferadresse_Bearbeiten {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Lieferadresse_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Lieferadresse_Kopieren {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Lieferadresse_Kopieren", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Loeschen {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Loeschen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Nachricht_An_Kunde {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Nachricht_An_Kunde", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Ohne_Versand_Abschliessen {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Ohne_Versand_Abschliessen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Prioritaet {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Prioritaet", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Rechnung_Erstellen {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Rechnung_Erstellen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Rechnungsadresse_Bearbeiten {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Rechnungsadresse_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Rechnungsadresse_Kopieren {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Rechnungsadresse_Kopieren", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Retoure_Erstellen {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Retoure_Erstellen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Retoure_Oeffnen {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Retoure_Oeffnen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Steuerschluessel_Aktualisieren {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Steuerschluessel_Aktualisieren", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Stornieren {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Stornieren", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Stornieren_Mit_Ausgangszahlung {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Stornieren_Mit_Ausgangszahlung", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Storno_Rueckgängig {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Storno_Rueckgängig", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Wiederkehrender_Auftrag {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Wiederkehrender_Auftrag", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_WMS_Lieferoptionen {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_WMS_Lieferoptionen", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_WMS_Sperren {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_WMS_Sperren", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_WMS_Teilliefern {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_WMS_Teilliefern", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_WMS_Vorkommissionieren {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_WMS_Vorkommissionieren", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Auftrag_Zurueckhalten {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Auftrag_Zurueckhalten", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_ListView_Auftrag {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_ListView_Auftrag", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Rechnung_Erstellen_Mit_Ausgabe {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Rechnung_Erstellen_Mit_Ausgabe", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Rechnung_Erstellen_Mit_Vorschau {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Rechnung_Erstellen_Mit_Vorschau", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Rechnung_Erstellen_Ohne_Vorschau {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Rechnung_Erstellen_Ohne_Vorschau", resourceCulture);
            }
        }
        
        public static string Verkauf_Kontextmenue_Wiederkehrender_Auftrag {
            get {
                return ResourceManager.GetString("Verkauf_Kontextmenue_Wiederkehrender_Auftrag", resourceCulture);
            }
        }
        
        public static string Verkauf_Label_Auftrag_Status {
            get {
                return ResourceManager.GetString("Verkauf_Label_Auftrag_Status", resourceCulture);
            }
        }
        
        public static string Verkauf_Label_Auftrag_Storno_Benutzer {
            get {
                return ResourceManager.GetString("Verkauf_Label_Auftrag_Storno_Benutzer", resourceCulture);
            }
        }
        
        public static string Verkauf_Label_Auftrag_Storno_Zeitpunkt {
            get {
                return ResourceManager.GetString("Verkauf_Label_Auftrag_Storno_Zeitpunkt", resourceCulture);
            }
        }
        
        public static string Verkauf_Label_Auftrag_Stornogrund {
            get {
                return ResourceManager.GetString("Verkauf_Label_Auftrag_Stornogrund", resourceCulture);
            }
        }
        
        public static string Verkauf_Label_Auftrag_Summe {
            get {
                return ResourceManager.GetString("Verkauf_Label_Auftrag_Summe", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Abonnementsnummer {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Abonnementsnummer", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_AbonnementswertBrutto {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_AbonnementswertBrutto", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_AbonnementswertNetto {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_AbonnementswertNetto", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_AbonnementswertVersandland {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_AbonnementswertVersandland", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Angebotsnummer {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Angebotsnummer", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Angebotswert {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Angebotswert", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Anmerkung {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Anmerkung", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_AnmerkungRechnung {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_AnmerkungRechnung", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Auftragsnummer {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Auftragsnummer", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Auftragsprioritaet {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Auftragsprioritaet", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_AuftragswertBrutto {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_AuftragswertBrutto", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_AuftragswertNetto {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_AuftragswertNetto", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_AuftragswertVersandland {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_AuftragswertVersandland", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Bearbeiter {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Bearbeiter", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Belegdatum {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Belegdatum", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Belegnummer {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Belegnummer", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_BelegwertBrutto {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_BelegwertBrutto", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Bezahlt {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Bezahlt", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_BezahltAm {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_BezahltAm", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Debitorennummer {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Debitorennummer", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_EbayBenutzer {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_EbayBenutzer", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_EMailAm {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_EMailAm", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Erloeskonto {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Erloeskonto", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_ErstelltDurch {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_ErstelltDurch", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Erstellungsdatum {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Erstellungsdatum", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_ExterneAuftragsnummer {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_ExterneAuftragsnummer", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Fehlermeldung {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Fehlermeldung", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Firma {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Firma", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_GedrucktAm {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_GedrucktAm", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_IGL {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_IGL", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_InterneID {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_InterneID", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_InterneInetBestellungId {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_InterneInetBestellungId", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_InterneKundeId {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_InterneKundeId", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_IstBezahlt {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_IstBezahlt", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Kundengruppe {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Kundengruppe", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Kundenguthaben {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Kundenguthaben", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Kundenkommentar {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Kundenkommentar", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Kundennummer {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Kundennummer", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Kurztext {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Kurztext", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_LieferadresseAZusatz {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_LieferadresseAZusatz", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_LieferadresseUstId {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_LieferadresseUstId", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Lieferstatus {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Lieferstatus", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_LeistungsdatumVon {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_LeistungsdatumVon", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_LeistungsdatumBis {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_LeistungsdatumBis", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Mahndatum {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Mahndatum", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Mahnstopp {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Mahnstopp", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Mahnstufe {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Mahnstufe", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_NaechsteFaelligkeit {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_NaechsteFaelligkeit", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_OffenerWert {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_OffenerWert", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Plattform {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Plattform", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Rechnung {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Rechnung", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_RechnungsadresseBundesland {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_RechnungsadresseBundesland", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_RechnungsadresseUstId {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_RechnungsadresseUstId", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_RechnungskorrekturErstellt {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_RechnungskorrekturErstellt", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Rechnungskorrekturnummer {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Rechnungskorrekturnummer", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Rechnungsnummer {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Rechnungsnummer", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Rechnungsnummern {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Rechnungsnummern", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_RechnungswertVersandland {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_RechnungswertVersandland", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Shop {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Shop", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Status {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Status", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Storniert_am {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Storniert_am", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Storniert_von {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Storniert_von", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Stornobelegnummer {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Stornobelegnummer", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Stornogrund {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Stornogrund", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_StornoKommentar {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_StornoKommentar", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Text {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Text", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_UmsatzsteuerId {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_UmsatzsteuerId", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_UstFrei {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_UstFrei", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Verkaufskanal {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Verkaufskanal", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Valutadatum {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Valutadatum", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Versandart {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Versandart", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Versanddatum {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Versanddatum", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Versandinfo {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Versandinfo", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_VersandlandISO {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_VersandlandISO", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_VersandlandWaehrung {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_VersandlandWaehrung", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_VersandlandWaehrungsfaktor {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_VersandlandWaehrungsfaktor", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_VoraussichtlichesLieferdatum {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_VoraussichtlichesLieferdatum", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Vorgangsfarbe {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Vorgangsfarbe", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Vorgangsfarbe_Bedeutung {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Vorgangsfarbe_Bedeutung", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Waehrung {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Waehrung", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Waehrungsfaktor {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Waehrungsfaktor", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Wert_Brutto {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Wert_Brutto", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Wert_Netto {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Wert_Netto", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_WertRechnungskorrektur {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_WertRechnungskorrektur", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_WmsGesperrt {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_WmsGesperrt", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_WmsTeillieferung {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_WmsTeillieferung", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_WmsVorkommissionieren {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_WmsVorkommissionieren", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Zahlungsart {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Zahlungsart", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Zahlungsmaildatum {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Zahlungsmaildatum", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Zahlungsziel {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Zahlungsziel", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_ZahlungszielTage {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_ZahlungszielTage", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Zurueckgehalten {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Zurueckgehalten", resourceCulture);
            }
        }
        
        public static string Verkauf_ListViewSpalte_Zusatzgewicht {
            get {
                return ResourceManager.GetString("Verkauf_ListViewSpalte_Zusatzgewicht", resourceCulture);
            }
        }
        
        public static string Verkauf_LoeschenVorgangEnum_Abonnements {
            get {
                return ResourceManager.GetString("Verkauf_LoeschenVorgangEnum_Abonnements", resourceCulture);
            }
        }
        
        public static string Verkauf_LoeschenVorgangEnum_Angebote {
            get {
                return ResourceManager.GetString("Verkauf_LoeschenVorgangEnum_Angebote", resourceCulture);
            }
        }
        
        public static string Verkauf_LoeschenVorgangEnum_Auftraege {
            get {
                return ResourceManager.GetString("Verkauf_LoeschenVorgangEnum_Auftraege", resourceCulture);
            }
        }
        
        public static string Verkauf_LoeschenVorgangEnum_RechnungenUndKorrekturen {
            get {
                return ResourceManager.GetString("Verkauf_LoeschenVorgangEnum_RechnungenUndKorrekturen", resourceCulture);
            }
        }
        
        public static string Verkauf_LoeschenVorgangEnum_Rechnungskorrekturen {
            get {
                return ResourceManager.GetString("Verkauf_LoeschenVorgangEnum_Rechnungskorrekturen", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Anzahl {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Anzahl", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_ArtikelBeschreibung {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_ArtikelBeschreibung", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Artikelnummer {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Artikelnummer", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_AufRechnung {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_AufRechnung", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_AuslieferungGesperrt {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_AuslieferungGesperrt", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_BestandsfuehrungAktiv {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_BestandsfuehrungAktiv", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_BruttoVK {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_BruttoVK", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Einkaufsliste {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Einkaufsliste", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Faellig {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Faellig", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Fehlbestand {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Fehlbestand", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Geliefert {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Geliefert", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Gutgeschrieben {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Gutgeschrieben", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Hinweis {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Hinweis", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Intervall {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Intervall", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Lagerbestand {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Lagerbestand", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_MwSt {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_MwSt", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_NaechsteFaelligkeit {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_NaechsteFaelligkeit", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_NettoVK {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_NettoVK", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_NettoVkGesamt {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_NettoVkGesamt", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_RetournierteMenge {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_RetournierteMenge", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Variationen {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Variationen", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Verfuegbar {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Verfuegbar", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_VerfuegbarGesperrt {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_VerfuegbarGesperrt", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_WertBrutto {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_WertBrutto", resourceCulture);
            }
        }
        
        public static string Verkauf_Position_ListViewSpalte_Zulauf {
            get {
                return ResourceManager.GetString("Verkauf_Position_ListViewSpalte_Zulauf", resourceCulture);
            }
        }
        
        public static string Verkauf_Rechnungskorrekturliste_Kontextmenue_Rechnungskorrektur_Erneut_An_Scx_Senden {
            get {
                return ResourceManager.GetString("Verkauf_Rechnungskorrekturliste_Kontextmenue_Rechnungskorrektur_Erneut_An_Scx_Senden", resourceCulture);
            }
        }
        
        public static string Verkauf_Rechnungsliste_Button_Storno {
            get {
                return ResourceManager.GetString("Verkauf_Rechnungsliste_Button_Storno", resourceCulture);
            }
        }
        
        public static string Verkauf_Rechnungsliste_Kontextmenue_Rechnung_EntwurfLoeschen {
            get {
                return ResourceManager.GetString("Verkauf_Rechnungsliste_Kontextmenue_Rechnung_EntwurfLoeschen", resourceCulture);
            }
        }
        
        public static string Verkauf_Rechnungsliste_Kontextmenue_Storno {
            get {
                return ResourceManager.GetString("Verkauf_Rechnungsliste_Kontextmenue_Storno", resourceCulture);
            }
        }
        
        public static string Verkauf_Rechnungsliste_Kontextmenue_Storno_NeuAusstellen {
            get {
                return ResourceManager.GetString("Verkauf_Rechnungsliste_Kontextmenue_Storno_NeuAusstellen", resourceCulture);
            }
        }
        
        public static string Verkauf_Rechnungsliste_Kontextmenue_Storno_Stornieren {
            get {
                return ResourceManager.GetString("Verkauf_Rechnungsliste_Kontextmenue_Storno_Stornieren", resourceCulture);
            }
        }
        
        public static string Verkauf_VorgangLoeschenDialog_Header_Description {
            get {
                return ResourceManager.GetString("Verkauf_VorgangLoeschenDialog_Header_Description", resourceCulture);
            }
        }
        
        public static string Verkauf_VorgangLoeschenDialog_Header_HelpText {
            get {
                return ResourceManager.GetString("Verkauf_VorgangLoeschenDialog_Header_HelpText", resourceCulture);
            }
        }
        
        public static string Verkauf_VorgangLoeschenDialog_Header_Text {
            get {
                return ResourceManager.GetString("Verkauf_VorgangLoeschenDialog_Header_Text", resourceCulture);
            }
        }
        
        public static string Verkauf_VorgangLoeschenDialog_Main_Grund_Text {
            get {
                return ResourceManager.GetString("Verkauf_VorgangLoeschenDialog_Main_Grund_Text", resourceCulture);
            }
        }
        
        public static string Verkauf_VorgangLoeschenDialog_Main_Rueckfragen_Text {
            get {
                return ResourceManager.GetString("Verkauf_VorgangLoeschenDialog_Main_Rueckfragen_Text", resourceCulture);
            }
        }
        
        public static string Verkaufsverwaltung_Auftragsliste_ToolStrip_AuftragSplit {
            get {
                return ResourceManager.GetString("Verkaufsverwaltung_Auftragsliste_ToolStrip_AuftragSplit", resourceCulture);
            }
        }
        
        public static string Verkaufsverwaltung_Auftragsliste_ToolStrip_AuftragSplit_MitVersandposition {
            get {
                return ResourceManager.GetString("Verkaufsverwaltung_Auftragsliste_ToolStrip_AuftragSplit_MitVersandposition", resourceCulture);
            }
        }
        
        public static string Verkaufsverwaltung_Auftragsliste_ToolStrip_AuftragSplit_OhneVersandposition {
            get {
                return ResourceManager.GetString("Verkaufsverwaltung_Auftragsliste_ToolStrip_AuftragSplit_OhneVersandposition", resourceCulture);
            }
        }
        
        public static string Verkaufsverwaltung_ContextMenu_Erneut_An_Weitere_Verkaufskanaele_Senden {
            get {
                return ResourceManager.GetString("Verkaufsverwaltung_ContextMenu_Erneut_An_Weitere_Verkaufskanaele_Senden", resourceCulture);
            }
        }
        
        public static string Verkaufsverwaltung_Rechnungskorrekturnummer_Entwurf {
            get {
                return ResourceManager.GetString("Verkaufsverwaltung_Rechnungskorrekturnummer_Entwurf", resourceCulture);
            }
        }
        
        public static string Verkaufsverwaltung_Uebersicht_Tab_CustomerSql {
            get {
                return ResourceManager.GetString("Verkaufsverwaltung_Uebersicht_Tab_CustomerSql", resourceCulture);
            }
        }
        
        public static string Verkaufsverwaltung_Uebersicht_Tab_Positionen {
            get {
                return ResourceManager.GetString("Verkaufsverwaltung_Uebersicht_Tab_Positionen", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_ActionAuftragAnmerkungenBearbeiten_Sie_haben_bisher_keinen_Auftrag_ausgewählt_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_ActionAuftragAnmerkungenBearbeiten_Sie_haben_bisher_keinen_Auftrag_ausgewählt_", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_ActionAuftragOhneVersandAbschließenOnRun_Folgende_Aufträge_können_nicht_ohne_Versand_abgeschlossen_werden__da_ihr_Status_dies_nicht_erlaubt___0__0__1_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_ActionAuftragOhneVersandAbschließenOnRun_Folgende_Aufträge_können_nicht_ohne_Versand_abgeschlossen_werden__da_ihr_Status_dies_nicht_erlaubt___0__0__1_", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_ActionAuftragOhneVersandAbschließenOnRun_Folgende_Aufträge_können_nicht_ohne_Versand_abgeschlossen_werden__da_noch_offene_Picklisten_existieren___0__0__1_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_ActionAuftragOhneVersandAbschließenOnRun_Folgende_Aufträge_können_nicht_ohne_Versand_abgeschlossen_werden__da_noch_offene_Picklisten_existieren___0__0__1_", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_ActionAuftragSonstigesBearbeiten_Sie_haben_bisher_keinen_Auftrag_ausgewählt_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_ActionAuftragSonstigesBearbeiten_Sie_haben_bisher_keinen_Auftrag_ausgewählt_", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_ActionAuftragVersandinfoOnRun_Es_wurde_kein_Auftrag_markiert_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_ActionAuftragVersandinfoOnRun_Es_wurde_kein_Auftrag_markiert_", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_AdresseKopieren_Es_ist_ein_Fehler_beim_Kopieren_in_die_Zwischenablage_aufgetreten_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_AdresseKopieren_Es_ist_ein_Fehler_beim_Kopieren_in_die_Zwischenablage_aufgetreten_", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_ArtikelÖffnen_Bei_dieser_Position_handelt_es_sich_um_eine_Freiposition_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_ArtikelÖffnen_Bei_dieser_Position_handelt_es_sich_um_eine_Freiposition_", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_Auftrag_SteuerschluesselAktualisieren_abgeschlossen_Messagebox_Text {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_Auftrag_SteuerschluesselAktualisieren_abgeschlossen_Messagebox_Text", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_Auftrag_SteuerschluesselAktualisieren_Progressbar_Title {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_Auftrag_SteuerschluesselAktualisieren_Progressbar_Title", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_LieferadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Bestellung_aufgetreten_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_LieferadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Bestellung_aufgetreten_", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_LieferadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Lieferadresse_aufgetreten_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_LieferadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Lieferadresse_aufgetreten_", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_Rechnung_SteuerschluesselAktualisieren_abgeschlossen_Messagebox_Text {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_Rechnung_SteuerschluesselAktualisieren_abgeschlossen_Messagebox_Text", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_Rechnung_SteuerschluesselAktualisieren_Progressbar_Title {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_Rechnung_SteuerschluesselAktualisieren_Progressbar_Title", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_RechnungAdresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Adresse_aufgetreten_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_RechnungAdresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Adresse_aufgetreten_", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_RechnungsadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Bestellung_aufgetreten_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_RechnungsadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Bestellung_aufgetreten_", resourceCulture);
            }
        }
        
        public static string VerkaufsverwaltungController_RechnungsadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Rechnungsadresse_aufgetreten_ {
            get {
                return ResourceManager.GetString("VerkaufsverwaltungController_RechnungsadresseKopieren_Es_ist_ein_Fehler_beim_Lesen_der_Rechnungsadresse_aufgetreten_", resourceCulture);
            }
        }
        
        public static string VersandinfoResult_Error_Titel {
            get {
                return ResourceManager.GetString("VersandinfoResult_Error_Titel", resourceCulture);
            }
        }
        
        public static string VersandinfoResult_Info_Titel {
            get {
                return ResourceManager.GetString("VersandinfoResult_Info_Titel", resourceCulture);
            }
        }
        
        public static string VorgangAdresse_VorgangAdresse_Unbekannter_Adresstyp {
            get {
                return ResourceManager.GetString("VorgangAdresse_VorgangAdresse_Unbekannter_Adresstyp", resourceCulture);
            }
        }
        
        public static string ZurückhaltenMenuItem_ZurückhaltenMenuItem_Auftrag_freigegeben {
            get {
                return ResourceManager.GetString("ZurückhaltenMenuItem_ZurückhaltenMenuItem_Auftrag_freigegeben", resourceCulture);
            }
        }
    }
}
