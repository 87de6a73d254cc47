namespace melveFen.Forms.Einstellungen.ImportExport.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ".ResX"-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class VersanddatenexportResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VersanddatenexportResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Einstellungen.ImportExport.Resources.VersanddatenexportRes" +
                            "ources", typeof(VersanddatenexportResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen
        ///   Threads für alle Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten konnten nicht gesichert werden. ähnelt.
        /// </summary>
        public static string DialogController_Daten_Konnten_Nicht_Gesichert_Werden {
            get {
                return ResourceManager.GetString("DialogController_Daten_Konnten_Nicht_Gesichert_Werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden ähnelt.
        /// </summary>
        public static string DialogController_ErrorHandler_Fehler_Beim_Laden {
            get {
                return ResourceManager.GetString("DialogController_ErrorHandler_Fehler_Beim_Laden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern ähnelt.
        /// </summary>
        public static string DialogController_ErrorHandler_Fehler_Beim_Speichern {
            get {
                return ResourceManager.GetString("DialogController_ErrorHandler_Fehler_Beim_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notwendigen Daten Nicht Geladen ähnelt.
        /// </summary>
        public static string DialogController_ErrorHandler_Notwendigen_Daten_Nicht_Geladen {
            get {
                return ResourceManager.GetString("DialogController_ErrorHandler_Notwendigen_Daten_Nicht_Geladen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aenderungen Speichern ähnelt.
        /// </summary>
        public static string DialogController_MessageBox_Aenderungen_Speichern {
            get {
                return ResourceManager.GetString("DialogController_MessageBox_Aenderungen_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Moechten Sie Speichern ähnelt.
        /// </summary>
        public static string DialogController_MessageBox_Moechten_Sie_Speichern {
            get {
                return ResourceManager.GetString("DialogController_MessageBox_Moechten_Sie_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string ListView_Versanddatenexport_Column_Bezeichnung {
            get {
                return ResourceManager.GetString("ListView_Versanddatenexport_Column_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferscheinnummer ähnelt.
        /// </summary>
        public static string ListViewEx_Versanddatenexport_Lieferscheinnummer {
            get {
                return ResourceManager.GetString("ListViewEx_Versanddatenexport_Lieferscheinnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung ähnelt.
        /// </summary>
        public static string ListViewEx_Versanddatenexport_Meldung {
            get {
                return ResourceManager.GetString("ListViewEx_Versanddatenexport_Meldung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paketnummer ähnelt.
        /// </summary>
        public static string ListViewEx_Versanddatenexport_Paketnummer {
            get {
                return ResourceManager.GetString("ListViewEx_Versanddatenexport_Paketnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Infobox ähnelt.
        /// </summary>
        public static string PropertyExplorerControl_GroupBox_Infobox {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_GroupBox_Infobox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variablen ähnelt.
        /// </summary>
        public static string PropertyExplorerControl_GroupBox_Variablen {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_GroupBox_Variablen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versanddatenexport ähnelt.
        /// </summary>
        public static string string1 {
            get {
                return ResourceManager.GetString("string1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschauartikel wählen ähnelt.
        /// </summary>
        public static string TemplateEditorControl_Button_Vorschauitem_Waehlen {
            get {
                return ResourceManager.GetString("TemplateEditorControl_Button_Vorschauitem_Waehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rohdaten ähnelt.
        /// </summary>
        public static string TemplateEditorControl_TapPage_Rohdaten {
            get {
                return ResourceManager.GetString("TemplateEditorControl_TapPage_Rohdaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Browservorschau ähnelt.
        /// </summary>
        public static string TemplateEditorControl_TapPage_Vorschau_Browser {
            get {
                return ResourceManager.GetString("TemplateEditorControl_TapPage_Vorschau_Browser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Textvorschau ähnelt.
        /// </summary>
        public static string TemplateEditorControl_TapPage_Vorschau_Text {
            get {
                return ResourceManager.GetString("TemplateEditorControl_TapPage_Vorschau_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schließen ähnelt.
        /// </summary>
        public static string VersanddatenExportErgebnisForm_Button_Schliessen {
            get {
                return ResourceManager.GetString("VersanddatenExportErgebnisForm_Button_Schliessen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versanddatenexport Ergebnisliste Dieses Dokument gibt Ihnen eine Übersicht über alle Versanddatenexporte dieses Export Vorgangs. ähnelt.
        /// </summary>
        public static string VersanddatenExportErgebnisForm_Header_Description {
            get {
                return ResourceManager.GetString("VersanddatenExportErgebnisForm_Header_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;div&gt;&lt;b&gt;Hinweis Fragebogen für personenbezogene 
        ///Daten&lt;/b&gt;&lt;/div&gt;
        ///&lt;p&gt;Vielen dank für Ihr Feedback! 
        ///Leider wird in der Fragebogen-Software der Titel (hier &quot;Hinweis Fragebogen für personenbezogene Daten&quot;) und ggf. Infotext nicht in Ihrer Sprache wiedergegeben.
        ///
        ///&lt;/p&gt;&lt;p&gt;Hier der Wortlaut:&lt;i&gt;
        ///Personenbezogene Daten sind gemäß Art. 4 Nr. 1 DSGVO Angaben, die Rücksc [Rest der Zeichenfolge abgeschnitten]&quot;; ähnelt.
        /// </summary>
        public static string VersanddatenExportErgebnisForm_Header_HelpText {
            get {
                return ResourceManager.GetString("VersanddatenExportErgebnisForm_Header_HelpText", resourceCulture);
            }
        }
        
        public static string VersanddatenExportErgebnisForm_Header_HelpURL {
            get {
                return ResourceManager.GetString("VersanddatenExportErgebnisForm_Header_HelpURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versanddatenexport ähnelt.
        /// </summary>
        public static string VersanddatenExportErgebnisForm_Header_Text {
            get {
                return ResourceManager.GetString("VersanddatenExportErgebnisForm_Header_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Sendungen wurden erfolgreich bestätigt ähnelt.
        /// </summary>
        public static string VersanddatenExportErgebnisForm_Label_Folgende_Sendungen {
            get {
                return ResourceManager.GetString("VersanddatenExportErgebnisForm_Label_Folgende_Sendungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leer ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlageControl_Button_Leer {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlageControl_Button_Leer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leer ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlageControl_Button_Leer2 {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlageControl_Button_Leer2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlageControl_GrouBox_Bezeichnung {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlageControl_GrouBox_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgabe ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlageControl_GroupBox_Ausgabe {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlageControl_GroupBox_Ausgabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlageControl_GroupBox_Vorlage {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlageControl_GroupBox_Vorlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlageControl_Label_Bezeichnung {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlageControl_Label_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiname ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlageControl_Label_Dateiname {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlageControl_Label_Dateiname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateipfad ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlageControl_Label_Dateipfad {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlageControl_Label_Dateipfad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ueberschreiben ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlageControl_Label_Ueberschreiben {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlageControl_Label_Ueberschreiben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hauptbereich ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlageControl_TapPage_Hauptbereich {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlageControl_TapPage_Hauptbereich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopfzeile ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlageControl_TapPage_Kopfzeile {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlageControl_TapPage_Kopfzeile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenBearbeitungForm_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenBearbeitungForm_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OK ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenBearbeitungForm_Button_Footer_OK {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenBearbeitungForm_Button_Footer_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exportieren ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenBearbeitungForm_FileDialog_Exportieren {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenBearbeitungForm_FileDialog_Exportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importieren ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenBearbeitungForm_FileDialog_Importieren {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenBearbeitungForm_FileDialog_Importieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählte Vorlage ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenBearbeitungForm_GroupBox_Ausgewaehlte_Vorlage {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenBearbeitungForm_GroupBox_Ausgewaehlte_Vorlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;div&gt;&lt;b&gt;Hinweis Fragebogen für personenbezogene 
        ///Daten&lt;/b&gt;&lt;/div&gt;
        ///&lt;p&gt;Vielen dank für Ihr Feedback! 
        ///Leider wird in der Fragebogen-Software der Titel (hier &quot;Hinweis Fragebogen für personenbezogene Daten&quot;) und ggf. Infotext nicht in Ihrer Sprache wiedergegeben.
        ///
        ///&lt;/p&gt;&lt;p&gt;Hier der Wortlaut:&lt;i&gt;
        ///Personenbezogene Daten sind gemäß Art. 4 Nr. 1 DSGVO Angaben, die Rücksc [Rest der Zeichenfolge abgeschnitten]&quot;; ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenBearbeitungForm_Header_Description {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenBearbeitungForm_Header_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation zur Vorlagenbearbeitung anzeigen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenBearbeitungForm_Header_HotLinkTitle {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenBearbeitungForm_Header_HotLinkTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlagenverwaltung ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenBearbeitungForm_String_Text_Vorlagenverwaltung {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenBearbeitungForm_String_Text_Vorlagenverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenBearbeitungForm_ToolStrip_Hinzufuegen {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenBearbeitungForm_ToolStrip_Hinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenBearbeitungForm_ToolStrip_Loeschen {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenBearbeitungForm_ToolStrip_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenStandardForm_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenStandardForm_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übernehmen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenStandardForm_Button_Footer_OK {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenStandardForm_Button_Footer_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare Standardvorlagen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenStandardForm_GroupBox_Standardvorlagen {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenStandardForm_GroupBox_Standardvorlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;div&gt;&lt;b&gt;Hinweis Fragebogen für personenbezogene 
        ///Daten&lt;/b&gt;&lt;/div&gt;
        ///&lt;p&gt;Vielen dank für Ihr Feedback! 
        ///Leider wird in der Fragebogen-Software der Titel (hier &quot;Hinweis Fragebogen für personenbezogene Daten&quot;) und ggf. Infotext nicht in Ihrer Sprache wiedergegeben.
        ///
        ///&lt;/p&gt;&lt;p&gt;Hier der Wortlaut:&lt;i&gt;
        ///Personenbezogene Daten sind gemäß Art. 4 Nr. 1 DSGVO Angaben, die Rücksc [Rest der Zeichenfolge abgeschnitten]&quot;; ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenStandardForm_Header_Description {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenStandardForm_Header_Description", resourceCulture);
            }
        }
        
        public static string VersanddatenexportVorlagenStandardForm_Header_HotLinkTitle {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenStandardForm_Header_HotLinkTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standardvorlagen anzeigen und wiederherstellen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenStandardForm_Header_Title {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenStandardForm_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Einträge ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenStandardForm_ListView_Empty_Keine_Eintraege {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenStandardForm_ListView_Empty_Keine_Eintraege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sind Sie sicher die ausgewählte Vorlage durch den Standard ersetzen zu wollen? ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenStandardForm_MessageBox_Ersetzen {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenStandardForm_MessageBox_Ersetzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlagenverwaltung ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenStandardForm_String_Text_Vorlagenverwaltung {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenStandardForm_String_Text_Vorlagenverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exportieren ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_Button_Exportieren {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_Button_Exportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schließen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_Button_Footer_Schliessen {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_Button_Footer_Schliessen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importieren ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_Button_Importieren {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_Button_Importieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_Button_Loeschen {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_Button_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_GroupBox_Vorlage {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_GroupBox_Vorlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;div&gt;&lt;b&gt;Hinweis Fragebogen für personenbezogene 
        ///Daten&lt;/b&gt;&lt;/div&gt;
        ///&lt;p&gt;Vielen dank für Ihr Feedback! 
        ///Leider wird in der Fragebogen-Software der Titel (hier &quot;Hinweis Fragebogen für personenbezogene Daten&quot;) und ggf. Infotext nicht in Ihrer Sprache wiedergegeben.
        ///
        ///&lt;/p&gt;&lt;p&gt;Hier der Wortlaut:&lt;i&gt;
        ///Personenbezogene Daten sind gemäß Art. 4 Nr. 1 DSGVO Angaben, die Rücksc [Rest der Zeichenfolge abgeschnitten]&quot;; ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_Header_Description {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_Header_Description", resourceCulture);
            }
        }
        
        public static string VersanddatenexportVorlagenVerwaltung_Header_HotLinkTitle {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_Header_HotLinkTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgabevorlagen verwalten ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_Header_Title {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die gewählte Datei enthält bereits eine Vorlage. Wenn Sie fortfahren wird diese überschrieben. Möchten Sie fortfahren? ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_Import_MessageBox_Ersetzen {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_Import_MessageBox_Ersetzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlegen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_SplitButton_Anlegen {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_SplitButton_Anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_SplitButton_Bearbeiten {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_SplitButton_Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versand ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_String_Text_Versand {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_String_Text_Versand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfaches Template anlegen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_ToolStrip_Button_Einfach {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_ToolStrip_Button_Einfach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leeres Template anlegen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_ToolStrip_Button_Experte {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_ToolStrip_Button_Experte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standardvorlage(n) wiederherstellen ähnelt.
        /// </summary>
        public static string VersanddatenexportVorlagenVerwaltung_ToolStrip_Button_Wiederherstellen {
            get {
                return ResourceManager.GetString("VersanddatenexportVorlagenVerwaltung_ToolStrip_Button_Wiederherstellen", resourceCulture);
            }
        }
    }
}
