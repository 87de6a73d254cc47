namespace melveFen.Classes.Ausgabe {
    /// <summary>
    ///   Stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Zum Hinzufügen oder Entfernen eines Members die .ResX-Datei bearbeiten und dann ResGen
    // mit der Option /str erneut ausführen, oder das VS-Projekt erstellen.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CoreAusgabeResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CoreAusgabeResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Classes.Ausgabe.CoreAusgabeResources", typeof(CoreAusgabeResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Ausgabe_Ausgeben_Error_Unbekannter_VorlagenTyp_ {
            get {
                return ResourceManager.GetString("Ausgabe_Ausgeben_Error_Unbekannter_VorlagenTyp_", resourceCulture);
            }
        }
        
        internal static string Ausgabe_Ausgeben_Fehler__ {
            get {
                return ResourceManager.GetString("Ausgabe_Ausgeben_Fehler__", resourceCulture);
            }
        }
        
        internal static string AusgabeController_ShowErrorMessage_ {
            get {
                return ResourceManager.GetString("AusgabeController_ShowErrorMessage_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnte keine Vorlage ermittelt werden. ähnelt.
        /// </summary>
        internal static string AusgabeController_TryVorschau_Es_konnte_keine_Vorlage_ermittelt_werden {
            get {
                return ResourceManager.GetString("AusgabeController_TryVorschau_Es_konnte_keine_Vorlage_ermittelt_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Element für die Vorschau gefunden ähnelt.
        /// </summary>
        internal static string AusgabeController_TryVorschau_Kein_Element_für_die_Vorschau_gefunden {
            get {
                return ResourceManager.GetString("AusgabeController_TryVorschau_Kein_Element_für_die_Vorschau_gefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Vorlagen gefunden, bitte in der Formularverwaltung entsprechende Vorlagen anlegen. ähnelt.
        /// </summary>
        internal static string AusgabeController_TryVorschau_Keine_Vorlagen_gefunden___bitte_in_der_Formularverwaltung_entsprechende_Vorlagen_anlegen_ {
            get {
                return ResourceManager.GetString("AusgabeController_TryVorschau_Keine_Vorlagen_gefunden___bitte_in_der_Formularverwal" +
                        "tung_entsprechende_Vorlagen_anlegen_", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Titel ähnelt.
        /// </summary>
        internal static string AusgabeController_TryVorschau_Titel_Test {
            get {
                return ResourceManager.GetString("AusgabeController_TryVorschau_Titel_Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden kein geeignetes Vorlagenset für den Ausdruck gefunden. ähnelt.
        /// </summary>
        internal static string AusgabeEinstellungenEtikett_Run_Es_wurden_kein_geeignetes_Vorlagenset_für_den_Ausdruck_gefunden_ {
            get {
                return ResourceManager.GetString("AusgabeEinstellungenEtikett_Run_Es_wurden_kein_geeignetes_Vorlagenset_für_den_Aus" +
                        "druck_gefunden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mail wird gesendet ähnelt.
        /// </summary>
        internal static string MailProzess_Execute_Mail_wird_gesendet {
            get {
                return ResourceManager.GetString("MailProzess_Execute_Mail_wird_gesendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prozess wurde nach Ablauf der Wartezeit abgebrochen. ähnelt.
        /// </summary>
        internal static string SigBefehlAttachmentSigner_ExecuteHidden_Prozess_wurde_nach_Ablauf_der_Wartezeit_abgebrochen_ {
            get {
                return ResourceManager.GetString("SigBefehlAttachmentSigner_ExecuteHidden_Prozess_wurde_nach_Ablauf_der_Wartezeit_ab" +
                        "gebrochen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Test der verwendeten E-Mail-Einstellungen war erfolgreich. Sie können jetzt aus Ihrer CYLATRO-Wawi heraus E-Mails versenden.&lt;br /&gt;&lt;br /&gt; ähnelt.
        /// </summary>
        internal static string TestMailFactory_TestMailFactory_Der_Test_der_verwendeten_E_Mail_Einstellungen_war_erfolgreich__Sie_können_jetzt_aus_Ihrer_CYLATRO_Wawi_heraus_E_Mails_versenden__br____br___ {
            get {
                return ResourceManager.GetString("TestMailFactory_TestMailFactory_Der_Test_der_verwendeten_E_Mail_Einstellungen_war" +
                        "_erfolgreich__Sie_können_jetzt_aus_Ihrer_CYLATRO_Wawi_heraus_E_Mails_versenden__br" +
                        "____br___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Baustein ähnelt.
        /// </summary>
        internal static string Vorlagenverwaltung_OnBausteinAdd_Neuer_Baustein {
            get {
                return ResourceManager.GetString("Vorlagenverwaltung_OnBausteinAdd_Neuer_Baustein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage exportieren ähnelt.
        /// </summary>
        internal static string Vorlagenverwaltung_OnVorlageExport_Vorlage_exportieren {
            get {
                return ResourceManager.GetString("Vorlagenverwaltung_OnVorlageExport_Vorlage_exportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlagen (*.vlg)|*.vlg|Alle Dateien (*.*)|*.* ähnelt.
        /// </summary>
        internal static string Vorlagenverwaltung_OnVorlageExport_Vorlagen___vlg_Alle_Dateien____ {
            get {
                return ResourceManager.GetString("Vorlagenverwaltung_OnVorlageExport_Vorlagen___vlg_Alle_Dateien____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage importieren ähnelt.
        /// </summary>
        internal static string Vorlagenverwaltung_OpenFileDialog_Vorlage_importieren {
            get {
                return ResourceManager.GetString("Vorlagenverwaltung_OpenFileDialog_Vorlage_importieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlagen (*.vlg)|*.vlg|Alle Dateien (*.*)|*.* ähnelt.
        /// </summary>
        internal static string Vorlagenverwaltung_OpenFileDialog_Vorlagen___vlg_Alle_Dateien____ {
            get {
                return ResourceManager.GetString("Vorlagenverwaltung_OpenFileDialog_Vorlagen___vlg_Alle_Dateien____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es existieren zum aktuellen Zeitpunkt keine zur Vorlage zugehörige Daten.\n\nSie müssen entsprechende Vorgänge zunächst erst anlegen.\n\nMöchten Sie dennoch fortfahren? ähnelt.
        /// </summary>
        internal static string Vorlagenverwaltung_VorlageBearbeiten_Es_existieren_zum_aktuellen_Zeitpunkt_keine_zur_Vorlage_zugehörige_Daten__Sie_müssen_entsprechende_Vorgänge_zunächst_erst_anlegen__Möchten_Sie_dennoch_fortfahren_ {
            get {
                return ResourceManager.GetString("Vorlagenverwaltung_VorlageBearbeiten_Es_existieren_zum_aktuellen_Zeitpunkt_keine_z" +
                        "ur_Vorlage_zugehörige_Daten__Sie_müssen_entsprechende_Vorgänge_zunächst_erst_an" +
                        "legen__Möchten_Sie_dennoch_fortfahren_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten der Vorlage ähnelt.
        /// </summary>
        internal static string Vorlagenverwaltung_VorlageEditLl_Bearbeiten_der_Vorlage {
            get {
                return ResourceManager.GetString("Vorlagenverwaltung_VorlageEditLl_Bearbeiten_der_Vorlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Designobjekt konnte nicht bezogen werden. ähnelt.
        /// </summary>
        internal static string Vorlagenverwaltung_VorlageEditLl_Das_Designobjekt_konnte_nicht_bezogen_werden_ {
            get {
                return ResourceManager.GetString("Vorlagenverwaltung_VorlageEditLl_Das_Designobjekt_konnte_nicht_bezogen_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Vorlagenset ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungDataSource_CreateVorlagensetEntity_Neues_Vorlagenset {
            get {
                return ResourceManager.GetString("VorlagenverwaltungDataSource_CreateVorlagensetEntity_Neues_Vorlagenset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöschte Firma - {0} ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungFilter_GetFirma_Gelöschte_Firma___0_ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungFilter_GetFirma_Gelöschte_Firma___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöschte Kundengruppe - {0} ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungFilter_GetKundengruppe_Gelöschte_Kundengruppe___0_ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungFilter_GetKundengruppe_Gelöschte_Kundengruppe___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöschter Lieferant - {0} ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungFilter_GetLieferant_Gelöschter_Lieferant___0_ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungFilter_GetLieferant_Gelöschter_Lieferant___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöschte Plattform - {0} ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungFilter_GetPlattform_Gelöschte_Plattform___0_ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungFilter_GetPlattform_Gelöschte_Plattform___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöschte Sprache - {0} ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungFilter_GetSprache_Gelöschte_Sprache___0_ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungFilter_GetSprache_Gelöschte_Sprache___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöschte Versandart - {0} ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungFilter_GetVersandart_Gelöschte_Versandart___0_ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungFilter_GetVersandart_Gelöschte_Versandart___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöschtes Warenlager - {0} ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungFilter_GetWarenlager_Gelöschtes_Warenlager___0_ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungFilter_GetWarenlager_Gelöschtes_Warenlager___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Firmen ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungFirma_Alle_Alle_Firmen {
            get {
                return ResourceManager.GetString("VorlagenverwaltungFirma_Alle_Alle_Firmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Kundengruppen ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungKundengruppe_Alle_Alle_Kundengruppen {
            get {
                return ResourceManager.GetString("VorlagenverwaltungKundengruppe_Alle_Alle_Kundengruppen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Lieferanten ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungLieferant_Alle_Alle_Lieferanten {
            get {
                return ResourceManager.GetString("VorlagenverwaltungLieferant_Alle_Alle_Lieferanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Mahnstufen ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungMahnstufe_Alle_Alle_Mahnstufen {
            get {
                return ResourceManager.GetString("VorlagenverwaltungMahnstufe_Alle_Alle_Mahnstufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Plattformen ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungPlattform_Alle_Alle_Plattformen {
            get {
                return ResourceManager.GetString("VorlagenverwaltungPlattform_Alle_Alle_Plattformen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Versandarten ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVersandart_Alle_Alle_Versandarten {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVersandart_Alle_Alle_Versandarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerdefiniert ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVorlageMailenForm_CreateTemplateComboBoxItems_Benutzerdefiniert {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVorlageMailenForm_CreateTemplateComboBoxItems_Benutzerdefiniert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht verwenden ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVorlageMailenForm_CreateTemplateComboBoxItems_Nicht_verwenden {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVorlageMailenForm_CreateTemplateComboBoxItems_Nicht_verwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard - {0} * ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVorlageMailenForm_CreateTemplateComboBoxItems_Standard___0__ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVorlageMailenForm_CreateTemplateComboBoxItems_Standard___0__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Vorlagenset - {0} ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVorlagensetList_Create_Neues_Vorlagenset___0_ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVorlagensetList_Create_Neues_Vorlagenset___0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Validierung läuft... ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVorlagenValidationListDecorator_OnValidation_Validierung_läuft___ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVorlagenValidationListDecorator_OnValidation_Validierung_läuft___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Vorlage(n) werden nicht verwendet. ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems__0__Vorlage_n__werden_nicht_verwendet_ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems__0__Vorlage_n__wer" +
                        "den_nicht_verwendet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für {0} Kombination(en) wird keine Vorlage gefunden. ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_Für__0__Kombination_en__wird_keine_Vorlage_gefunden_ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_Für__0__Kombinatio" +
                        "n_en__wird_keine_Vorlage_gefunden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die in Ordnung ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_in_Ordnung {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_in_Ordnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jede Vorlage wird verwendet. ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_Jede_Vorlage_wird_verwendet_ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_Jede_Vorlage_wird_v" +
                        "erwendet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht verwendet ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_nicht_verwendet {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_nicht_verwendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Validierung läuft... ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_Validierung_läuft___ {
            get {
                return ResourceManager.GetString("VorlagenverwaltungVorlagenValidationListDecorator_ValidateItems_Validierung_läuft___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Warenläger ähnelt.
        /// </summary>
        internal static string VorlagenverwaltungWarenlager_Alle_Alle_Warenläger {
            get {
                return ResourceManager.GetString("VorlagenverwaltungWarenlager_Alle_Alle_Warenläger", resourceCulture);
            }
        }
    }
}
