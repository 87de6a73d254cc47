namespace melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .. ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AngebotsImportResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AngebotsImportResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources.AngebotsImportResources", typeof(AngebotsImportResources).Assembly);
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

        public static string EbayArticleHelper_Message_Durchlesen {
            get {
                return ResourceManager.GetString("EbayArticleHelper_Message_Durchlesen", resourceCulture);
            }
        }
        
        public static string EbayArticleHelper_Message_Durchlesen_Variationskombination {
            get {
                return ResourceManager.GetString("EbayArticleHelper_Message_Durchlesen_Variationskombination", resourceCulture);
            }
        }
        
        public static string EbayArticleHelper_MessageBox_Markierte_Variationskombination {
            get {
                return ResourceManager.GetString("EbayArticleHelper_MessageBox_Markierte_Variationskombination", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Analysiere_Angebot {
            get {
                return ResourceManager.GetString("EbayLeecherController_Analysiere_Angebot", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_CustomMessageBox_Fehler_Bei_Zuordnung {
            get {
                return ResourceManager.GetString("EbayLeecherController_CustomMessageBox_Fehler_Bei_Zuordnung", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Analyse_Fehlgeschlagen {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Analyse_Fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Analyse_Laeuft {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Analyse_Laeuft", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Artikel_Werden_Erstellt {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Artikel_Werden_Erstellt", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Artikelbeschreibungen_Extrahiert {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Artikelbeschreibungen_Extrahiert", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Bitte_Geduld_eBay {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Bitte_Geduld_eBay", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_eBay_Angebote_analysiert {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_eBay_Angebote_analysiert", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_eBay_Angebote_Herunterladen {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_eBay_Angebote_Herunterladen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_eBay_Angebote_Zugeordnet {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_eBay_Angebote_Zugeordnet", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Erstelle_Artikel {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Erstelle_Artikel", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Erstellen_Laeuft {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Erstellen_Laeuft", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Extrahiere_Artikelbeschreibung {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Extrahiere_Artikelbeschreibung", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Extraktion_Laeuft {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Extraktion_Laeuft", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Geduld_Artikel_Werden_Erstellt {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Geduld_Artikel_Werden_Erstellt", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Geduld_eBay_Heruntergeladen {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Geduld_eBay_Heruntergeladen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Geduld_eBay_Zugerodnet {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Geduld_eBay_Zugerodnet", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Geduld_Haben {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Geduld_Haben", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Geduld_Rahmenbedingungen {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Geduld_Rahmenbedingungen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Geduld_Vorlagen_Erstellt {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Geduld_Vorlagen_Erstellt", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Herunterladen_Laeuft {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Herunterladen_Laeuft", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Ordne_Zu_Wenn_Moeglich {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Ordne_Zu_Wenn_Moeglich", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Rahmenbedingungen_Herunterladen {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Rahmenbedingungen_Herunterladen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Vorlagen_Laufende_Angebote {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Vorlagen_Laufende_Angebote", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_DialogState_Zuordnung_Laeuft {
            get {
                return ResourceManager.GetString("EbayLeecherController_DialogState_Zuordnung_Laeuft", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Error_Jetzt_Oeffnen_Fehlende_Varkombis {
            get {
                return ResourceManager.GetString("EbayLeecherController_Error_Jetzt_Oeffnen_Fehlende_Varkombis", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Error_Varkombis_Fehlen {
            get {
                return ResourceManager.GetString("EbayLeecherController_Error_Varkombis_Fehlen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Error_Varkombis_Vorhanden_Aber_Nicht_Ausreichend {
            get {
                return ResourceManager.GetString("EbayLeecherController_Error_Varkombis_Vorhanden_Aber_Nicht_Ausreichend", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Exception_Artikel_Nicht_Gefunden {
            get {
                return ResourceManager.GetString("EbayLeecherController_Exception_Artikel_Nicht_Gefunden", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Exception_Fehlermeldung_Nicht_Ausreichend {
            get {
                return ResourceManager.GetString("EbayLeecherController_Exception_Fehlermeldung_Nicht_Ausreichend", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Exception_Kein_EbayMapItem {
            get {
                return ResourceManager.GetString("EbayLeecherController_Exception_Kein_EbayMapItem", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Exception_Leere_Beschreibung_Extrahiert {
            get {
                return ResourceManager.GetString("EbayLeecherController_Exception_Leere_Beschreibung_Extrahiert", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Exception_Nicht_Variation_Nicht_Vaterartikel {
            get {
                return ResourceManager.GetString("EbayLeecherController_Exception_Nicht_Variation_Nicht_Vaterartikel", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Exception_Variationsname_Werte_Fehlen {
            get {
                return ResourceManager.GetString("EbayLeecherController_Exception_Variationsname_Werte_Fehlen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Fehler_Bei {
            get {
                return ResourceManager.GetString("EbayLeecherController_Fehler_Bei", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Log_Artikel_Erstellt {
            get {
                return ResourceManager.GetString("EbayLeecherController_Log_Artikel_Erstellt", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Log_Artikel_Fehlerhafte_Geloescht {
            get {
                return ResourceManager.GetString("EbayLeecherController_Log_Artikel_Fehlerhafte_Geloescht", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Achtung_Mindenstens_Markiert {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Achtung_Mindenstens_Markiert", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Angebot_Artikel_Nicht_Gleiche_Anzahl {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Angebot_Artikel_Nicht_Gleiche_Anzahl", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Angebote_Angebotsimport {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Angebote_Angebotsimport", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Angebote_Ausgewaehlt {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Angebote_Ausgewaehlt", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Angebote_Geloescht {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Angebote_Geloescht", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Artikelbeschreibung_Nicht_Extrahiert {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Artikelbeschreibung_Nicht_Extrahiert", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Bitte_Nach_Erstellen_Herunterladen {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Bitte_Nach_Erstellen_Herunterladen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Durchlesen_Bestands_Einstellungen {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Durchlesen_Bestands_Einstellungen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_eBay_Synch_Nicht_Vollstaendig {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_eBay_Synch_Nicht_Vollstaendig", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Erstelle_Folgende_Waehrung {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Erstelle_Folgende_Waehrung", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Fehler_Beim_Oeffnen {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Fehler_Beim_Oeffnen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Fehlerhafte_URL {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Fehlerhafte_URL", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Hinweis_zur_Extraktion {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Hinweis_zur_Extraktion", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Im_Nicht_Expertenmodus {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Im_Nicht_Expertenmodus", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Kein_Artikel_Erstellt {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Kein_Artikel_Erstellt", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Markierte_Loeschen {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Markierte_Loeschen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Warenlager_Gefunden {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Warenlager_Gefunden", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Wichtige_Hinweise {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Wichtige_Hinweise", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_MessageBox_Wurzelkategorie_Zuweisen {
            get {
                return ResourceManager.GetString("EbayLeecherController_MessageBox_Wurzelkategorie_Zuweisen", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_String_Angebot {
            get {
                return ResourceManager.GetString("EbayLeecherController_String_Angebot", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_String_Extrahierte_Artikelbeschreibung {
            get {
                return ResourceManager.GetString("EbayLeecherController_String_Extrahierte_Artikelbeschreibung", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_String_Neu_Erstellt {
            get {
                return ResourceManager.GetString("EbayLeecherController_String_Neu_Erstellt", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_String_Vorschau_Extrahierte_Artikelbeschreibung {
            get {
                return ResourceManager.GetString("EbayLeecherController_String_Vorschau_Extrahierte_Artikelbeschreibung", resourceCulture);
            }
        }
        
        public static string EbayLeecherController_Verarbeite_Angebot {
            get {
                return ResourceManager.GetString("EbayLeecherController_Verarbeite_Angebot", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Angebot_Existierenden_Zuordnen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Angebot_Existierenden_Zuordnen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Angebote_Aus_Angebotsimport__Loeschen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Angebote_Aus_Angebotsimport:_Loeschen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Angebote_Aus_Angebotsimport_Loeschen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Angebote_Aus_Angebotsimport_Loeschen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Artikel_Aus_Angebot {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Artikel_Aus_Angebot", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Artikel_Bearbeiten {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Artikel_Bearbeiten", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Artikelbeschreibung_Extrahieren {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Artikelbeschreibung_Extrahieren", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Artikelbschreibung_Anzeigen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Artikelbschreibung_Anzeigen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Filter_Loesen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Filter_Loesen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Footer_eBay_Angebote_Laden {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Footer_eBay_Angebote_Laden", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Footer_Einstellungen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Footer_Einstellungen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Footer_Speichern {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Footer_Speichern", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Footer_Uebersetzungsverwaltung {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Footer_Uebersetzungsverwaltung", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Markierte_Angebote_Loeschen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Markierte_Angebote_Loeschen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Zuordnung_CSV {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Zuordnung_CSV", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Button_Zuordnungen_Loeschen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Button_Zuordnungen_Loeschen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_DialogHeader_Description {
            get {
                return ResourceManager.GetString("EbayLeecherForm_DialogHeader_Description", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_DialogHeader_HelpText {
            get {
                return ResourceManager.GetString("EbayLeecherForm_DialogHeader_HelpText", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_DialogHeader_Text_Angebote_Importieren {
            get {
                return ResourceManager.GetString("EbayLeecherForm_DialogHeader_Text_Angebote_Importieren", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_GroupBox_Angebote {
            get {
                return ResourceManager.GetString("EbayLeecherForm_GroupBox_Angebote", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_GroupBox_Variationen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_GroupBox_Variationen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Readonly_Artikel_Zuordnen_Ja_Nein {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Readonly_Artikel_Zuordnen_Ja_Nein", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Readonly_String_Artikel_Zugeordnet_Ja {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Readonly_String_Artikel_Zugeordnet_Ja", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Readonly_String_Artikel_Zugeordnet_Nein {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Readonly_String_Artikel_Zugeordnet_Nein", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Readonly_String_Artikelbeschreibung_Ja {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Readonly_String_Artikelbeschreibung_Ja", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Readonly_String_Artikelbeschreibung_Ja_Nein {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Readonly_String_Artikelbeschreibung_Ja_Nein", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_Readonly_String_Artikelbeschreibung_Nein {
            get {
                return ResourceManager.GetString("EbayLeecherForm_Readonly_String_Artikelbeschreibung_Nein", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_String_Text_Marktplaetze_Ebay {
            get {
                return ResourceManager.GetString("EbayLeecherForm_String_Text_Marktplaetze_Ebay", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Angeboten_Zu_Artikeln {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Angeboten_Zu_Artikeln", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Angebotsimport_Loeschen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Angebotsimport_Loeschen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Artikel_Auto_Neu {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Artikel_Auto_Neu", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Artikel_Zugeordnet {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Artikel_Zugeordnet", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Artikelbschreibung_Aus_Ebay {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Artikelbschreibung_Aus_Ebay", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Aus_Datenbank_Loeschen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Aus_Datenbank_Loeschen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Ebay_Angebotsimport_Vornehmen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Ebay_Angebotsimport_Vornehmen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Ebay_Aus_Netz {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Ebay_Aus_Netz", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Ebay_Vorlagen_Angebote_Erstellen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Ebay_Vorlagen_Angebote_Erstellen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Extrahierte_Artikelbeschreibung_Anzeigen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Extrahierte_Artikelbeschreibung_Anzeigen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Manuell_Zuordnen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Manuell_Zuordnen", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Uebersetzungen_Fuer_Zuordnung {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Uebersetzungen_Fuer_Zuordnung", resourceCulture);
            }
        }
        
        public static string EbayLeecherForm_ToolTip_Button_Zuordnungen_Loeschen {
            get {
                return ResourceManager.GetString("EbayLeecherForm_ToolTip_Button_Zuordnungen_Loeschen", resourceCulture);
            }
        }
        
        public static string EbayMapItemVariationListControl_ColumnHeader_Anzahl {
            get {
                return ResourceManager.GetString("EbayMapItemVariationListControl_ColumnHeader_Anzahl", resourceCulture);
            }
        }
        
        public static string EbayMapItemVariationListControl_ColumnHeader_Menge {
            get {
                return ResourceManager.GetString("EbayMapItemVariationListControl_ColumnHeader_Menge", resourceCulture);
            }
        }
        
        public static string EbayMapItemVariationListControl_ColumnHeader_SKU {
            get {
                return ResourceManager.GetString("EbayMapItemVariationListControl_ColumnHeader_SKU", resourceCulture);
            }
        }
        
        public static string EbayMapItemVariationListControl_ColumnHeader_Startpreis {
            get {
                return ResourceManager.GetString("EbayMapItemVariationListControl_ColumnHeader_Startpreis", resourceCulture);
            }
        }
    }
}
