namespace CYLATRO.Wawi.Blockly.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BlocklyUIRessources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BlocklyUIRessources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYLATRO.Wawi.Blockly.Properties.BlocklyUIRessources", typeof(BlocklyUIRessources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzugriffe mit dieser stark typisierten Ressourcenklasse.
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
        ///   Sucht eine lokalisierte Zeichenfolge, die ist *.xml (XML-Datei).
        /// </summary>
        public static string Blockly_FilterName {
            get {
                return ResourceManager.GetString("Blockly_FilterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die / ist.
        /// </summary>
        public static string BlocklyDisplayPathCallback_PathDelimiter {
            get {
                return ResourceManager.GetString("BlocklyDisplayPathCallback_PathDelimiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}{1}{2} ist.
        /// </summary>
        public static string BlocklyDisplayPathCallback_PathElementFormat {
            get {
                return ResourceManager.GetString("BlocklyDisplayPathCallback_PathElementFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;?>.
        /// </summary>
        public static string BlocklyDisplayPathCallback_PropertyUnknown {
            get {
                return ResourceManager.GetString("BlocklyDisplayPathCallback_PropertyUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;type missing>.
        /// </summary>
        public static string BlocklyDisplayPathCallback_TypeMissing {
            get {
                return ResourceManager.GetString("BlocklyDisplayPathCallback_TypeMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;?>.
        /// </summary>
        public static string BlocklyDisplayPathCallback_TypeUnknown {
            get {
                return ResourceManager.GetString("BlocklyDisplayPathCallback_TypeUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;type missing>.
        /// </summary>
        public static string BlocklyDotLiquidCallback_TypeMissing {
            get {
                return ResourceManager.GetString("BlocklyDotLiquidCallback_TypeMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Details.
        /// </summary>
        public static string BlocklyExport_Details_Header {
            get {
                return ResourceManager.GetString("BlocklyExport_Details_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alles kopieren.
        /// </summary>
        public static string BlocklyExport_FooterButton_CopyAll {
            get {
                return ResourceManager.GetString("BlocklyExport_FooterButton_CopyAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten speichern unter....
        /// </summary>
        public static string BlocklyExport_FooterButton_SaveAsData {
            get {
                return ResourceManager.GetString("BlocklyExport_FooterButton_SaveAsData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie Blockly-Skripte für den zukünftigen Datenaustausch exportieren und sichern:.
        /// </summary>
        public static string BlocklyExport_HeaderSubTitle {
            get {
                return ResourceManager.GetString("BlocklyExport_HeaderSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export.
        /// </summary>
        public static string BlocklyExport_HeaderTitle {
            get {
                return ResourceManager.GetString("BlocklyExport_HeaderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export.
        /// </summary>
        public static string BlocklyExport_Window_Titel {
            get {
                return ResourceManager.GetString("BlocklyExport_Window_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import.
        /// </summary>
        public static string BlocklyImport_Button_Import {
            get {
                return ResourceManager.GetString("BlocklyImport_Button_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Durchsuchen.
        /// </summary>
        public static string BlocklyImport_Button_Search {
            get {
                return ResourceManager.GetString("BlocklyImport_Button_Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie einen Recourcen-File oder einen Blockly-Import-Script importieren:.
        /// </summary>
        public static string BlocklyImport_HeaderSubTitle {
            get {
                return ResourceManager.GetString("BlocklyImport_HeaderSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import.
        /// </summary>
        public static string BlocklyImport_HeaderTitle {
            get {
                return ResourceManager.GetString("BlocklyImport_HeaderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten.
        /// </summary>
        public static string BlocklyImport_Label_Data {
            get {
                return ResourceManager.GetString("BlocklyImport_Label_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenimport.
        /// </summary>
        public static string BlocklyImport_Radiobutton_DataImport {
            get {
                return ResourceManager.GetString("BlocklyImport_Radiobutton_DataImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skriptimport.
        /// </summary>
        public static string BlocklyImport_Radiobutton_ScriptImport {
            get {
                return ResourceManager.GetString("BlocklyImport_Radiobutton_ScriptImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import.
        /// </summary>
        public static string BlocklyImport_Window_Titel {
            get {
                return ResourceManager.GetString("BlocklyImport_Window_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen.
        /// </summary>
        public static string BlocklyManagementTabView_Button_Einstellungen {
            get {
                return ResourceManager.GetString("BlocklyManagementTabView_Button_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export.
        /// </summary>
        public static string BlocklyManagementTabView_Button_Export {
            get {
                return ResourceManager.GetString("BlocklyManagementTabView_Button_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import.
        /// </summary>
        public static string BlocklyManagementTabView_Button_Import {
            get {
                return ResourceManager.GetString("BlocklyManagementTabView_Button_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersetzen.
        /// </summary>
        public static string BlocklyManagementTabView_Button_Lokalisieren {
            get {
                return ResourceManager.GetString("BlocklyManagementTabView_Button_Lokalisieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Testen.
        /// </summary>
        public static string BlocklyManagementTabView_Button_Test {
            get {
                return ResourceManager.GetString("BlocklyManagementTabView_Button_Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Debug.
        /// </summary>
        public static string BlocklyManagementTabView_Einstellung_Debug {
            get {
                return ResourceManager.GetString("BlocklyManagementTabView_Einstellung_Debug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbose.
        /// </summary>
        public static string BlocklyManagementTabView_Einstellung_Verbose {
            get {
                return ResourceManager.GetString("BlocklyManagementTabView_Einstellung_Verbose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Debug Modus.
        /// </summary>
        public static string BlocklyManagementTabView_Einstellungen_DebugMode {
            get {
                return ResourceManager.GetString("BlocklyManagementTabView_Einstellungen_DebugMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modes: 
        ///Debug: Während des Workflows werden Informationen bereitgestellt, die bei der Entwicklung helfen.
        ///Verbose: Es wird eine ausführliche Dokumentation während des Workflow erstellt und später vom Entwickler kontrolliert und ggf. genutzt..
        /// </summary>
        public static string BlocklyManagementTabView_Einstellungen_Tooltip {
            get {
                return ResourceManager.GetString("BlocklyManagementTabView_Einstellungen_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wird eine ausführliche Dokumentation während des Workflow erstellt und später vom Entwickler kontrolliert und ggf. genutzt. ist.
        /// </summary>
        public static string BlocklyManagementTabView_Einstellungen_Verbose {
            get {
                return ResourceManager.GetString("BlocklyManagementTabView_Einstellungen_Verbose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen.
        /// </summary>
        public static string BlocklyManagementViewModel_DeleteTreeViewItems_Delete_Dialog_Caption {
            get {
                return ResourceManager.GetString("BlocklyManagementViewModel_DeleteTreeViewItems_Delete_Dialog_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie diese Datei wirklich entfernen?.
        /// </summary>
        public static string BlocklyManagementViewModel_DeleteTreeViewItems_DeleteDialogQuestion {
            get {
                return ResourceManager.GetString("BlocklyManagementViewModel_DeleteTreeViewItems_DeleteDialogQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen von Datei.
        /// </summary>
        public static string BlocklyManagementViewModel_RemoveKeyGesture_Entf {
            get {
                return ResourceManager.GetString("BlocklyManagementViewModel_RemoveKeyGesture_Entf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 
        ///Möchten Sie ohne zu Speichern den Editor schließen?.
        /// </summary>
        public static string BlocklyManagementViewModel_WithoutSaving_CancelDialog {
            get {
                return ResourceManager.GetString("BlocklyManagementViewModel_WithoutSaving_CancelDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht gespeicherte Änderungen.
        /// </summary>
        public static string BlocklyManagementViewModel_WithoutSaving_CancelDialog_Header {
            get {
                return ResourceManager.GetString("BlocklyManagementViewModel_WithoutSaving_CancelDialog_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen.
        /// </summary>
        public static string BlocklyManagementWindow_Button_Delete {
            get {
                return ResourceManager.GetString("BlocklyManagementWindow_Button_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Details.
        /// </summary>
        public static string BlocklyManagementWindow_Details_Header {
            get {
                return ResourceManager.GetString("BlocklyManagementWindow_Details_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei erstellen.
        /// </summary>
        public static string BlocklyManagementWindow_DropDownButton_CreateFile {
            get {
                return ResourceManager.GetString("BlocklyManagementWindow_DropDownButton_CreateFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Script erstellen.
        /// </summary>
        public static string BlocklyManagementWindow_DropDownButton_CreateScript {
            get {
                return ResourceManager.GetString("BlocklyManagementWindow_DropDownButton_CreateScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation.
        /// </summary>
        public static string BlocklyManagementWindow_HeaderDocumentationLink {
            get {
                return ResourceManager.GetString("BlocklyManagementWindow_HeaderDocumentationLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie Ihre Liquid-Templates erstellen.
        ///Sie können außerdem mittels Drag and Drop Ihre vorhandenen Liquid-Templates hierrein kopieren und bearbeiten..
        /// </summary>
        public static string BlocklyManagementWindow_HeaderSubTitle {
            get {
                return ResourceManager.GetString("BlocklyManagementWindow_HeaderSubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blockly.
        /// </summary>
        public static string BlocklyManagementWindow_HeaderTitle {
            get {
                return ResourceManager.GetString("BlocklyManagementWindow_HeaderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Script.
        /// </summary>
        public static string BlocklyManagementWindow_MenueHeader {
            get {
                return ResourceManager.GetString("BlocklyManagementWindow_MenueHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwaltung.
        /// </summary>
        public static string BlocklyManagementWindow_Titel {
            get {
                return ResourceManager.GetString("BlocklyManagementWindow_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Script durchsuchen....
        /// </summary>
        public static string BlocklyManagementWindow_TreeSearchTextBox_NullText_SearchScript {
            get {
                return ResourceManager.GetString("BlocklyManagementWindow_TreeSearchTextBox_NullText_SearchScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;type missing>.
        /// </summary>
        public static string BlocklyPropertySelectCallback_TypeMissing {
            get {
                return ResourceManager.GetString("BlocklyPropertySelectCallback_TypeMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name des Ordners darf nicht leer sein..
        /// </summary>
        public static string BlocklyTreeNodeViewModel_Required_Name {
            get {
                return ResourceManager.GetString("BlocklyTreeNodeViewModel_Required_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name muss innerhalb des Pfades eindeutig sein..
        /// </summary>
        public static string BlocklyTreeNodeViewModel_Required_NameNotDuplicated {
            get {
                return ResourceManager.GetString("BlocklyTreeNodeViewModel_Required_NameNotDuplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es fehlen die benötigten Berechtigungen, um auf das Speicherziel zuzugreifen. Kontaktieren Sie bitte Ihren Administrator oder probieren Sie es manuell über die Windows-Explorer-Dateifreigabe..
        /// </summary>
        public static string ExportViewModel_SaveData_Fehlende_Benutzerrechte {
            get {
                return ResourceManager.GetString("ExportViewModel_SaveData_Fehlende_Benutzerrechte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Fehler ist beim Speichern im ausgewählten Ordner aufgetreten..
        /// </summary>
        public static string ExportViewModel_SaveData_Fehler_Ordner {
            get {
                return ResourceManager.GetString("ExportViewModel_SaveData_Fehler_Ordner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Zielordner ist nicht vorhanden oder konnte nicht gefunden werden. Bitte vergewissern sie sich, ob der Pfad noch vorhanden ist, oder wählen Sie einen anderen Speicherort aus..
        /// </summary>
        public static string ExportViewModel_SaveData_Fehler_OrdnerNichtGefunden {
            get {
                return ResourceManager.GetString("ExportViewModel_SaveData_Fehler_OrdnerNichtGefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannter Fehler beim Speichern. Wenden Sie sich bitte an den Support: {0}.
        /// </summary>
        public static string ExportViewModel_SaveData_UnbekannterFehler {
            get {
                return ResourceManager.GetString("ExportViewModel_SaveData_UnbekannterFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Teil der Wawi-Anwendung als Möglichkeit, CYLATROScripte zu verwalten und CYLATRO-Druckvorlagen anzupassen..
        /// </summary>
        public static string Feature_Description {
            get {
                return ResourceManager.GetString("Feature_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blockly Scriptverwaltung.
        /// </summary>
        public static string Feature_DisplayName {
            get {
                return ResourceManager.GetString("Feature_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die XML-Validierungsfehler.
        /// </summary>
        public static string ImportViewModel_KeineXmlDatei_Fehler_Caption {
            get {
                return ResourceManager.GetString("ImportViewModel_KeineXmlDatei_Fehler_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die ausgewählte Datei ist keine gültige XML-Datei!.
        /// </summary>
        public static string ImportViewModel_KeineXmlDatei_Fehler_Message {
            get {
                return ResourceManager.GetString("ImportViewModel_KeineXmlDatei_Fehler_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import fehlgeschlagen.
        /// </summary>
        public static string ImportViewModel_TargetFile_Not_Found_Caption {
            get {
                return ResourceManager.GetString("ImportViewModel_TargetFile_Not_Found_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zieldatei konnte nicht gefunden werden!.
        /// </summary>
        public static string ImportViewModel_TartetFile_Not_Found_Message {
            get {
                return ResourceManager.GetString("ImportViewModel_TartetFile_Not_Found_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler.
        /// </summary>
        public static string ImportViewModel_XmlValidierung_Dialogtitel {
            get {
                return ResourceManager.GetString("ImportViewModel_XmlValidierung_Dialogtitel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es sind Fehler bei der Validierung der XML aufgetreten: {0}.
        /// </summary>
        public static string ImportViewModel_XmlValidierung_Fehlernachricht {
            get {
                return ResourceManager.GetString("ImportViewModel_XmlValidierung_Fehlernachricht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die XML-Fehler.
        /// </summary>
        public static string ImportViewModel_XmlValidierung_Überschrifft {
            get {
                return ResourceManager.GetString("ImportViewModel_XmlValidierung_Überschrifft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name.
        /// </summary>
        public static string TreeNodeViewModel_Name {
            get {
                return ResourceManager.GetString("TreeNodeViewModel_Name", resourceCulture);
            }
        }
    }
}
