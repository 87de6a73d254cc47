namespace melveFen.Forms.Templates.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TemplatesResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TemplatesResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Templates.Resources.TemplatesResources", typeof(TemplatesResources).Assembly);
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
        
        internal static string BrowserPreviewControl_CtrlErrorHeader {
            get {
                return ResourceManager.GetString("BrowserPreviewControl_CtrlErrorHeader", resourceCulture);
            }
        }
        
        internal static string BrowserPreviewControl_CtrlErrorMessage {
            get {
                return ResourceManager.GetString("BrowserPreviewControl_CtrlErrorMessage", resourceCulture);
            }
        }
        
        internal static string BrowserPreviewControl_VorlageFehlerhaft {
            get {
                return ResourceManager.GetString("BrowserPreviewControl_VorlageFehlerhaft", resourceCulture);
            }
        }
        
        internal static string BrowserPreviewControl_VorschauWirdErzeugt {
            get {
                return ResourceManager.GetString("BrowserPreviewControl_VorschauWirdErzeugt", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextAddCustomTextAttribute_ToolStripItemPlatzhalterHinzufuegen_Description {
            get {
                return ResourceManager.GetString("DotLiquidContextAddCustomTextAttribute_ToolStripItemPlatzhalterHinzufuegen_Description" +
                        "", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextAddCustomTextAttribute_ToolStripItemPlatzhalterHinzufuegen_Text {
            get {
                return ResourceManager.GetString("DotLiquidContextAddCustomTextAttribute_ToolStripItemPlatzhalterHinzufuegen_Text", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextBasicAttribute_ToolStripItemCodeblock_Description {
            get {
                return ResourceManager.GetString("DotLiquidContextBasicAttribute_ToolStripItemCodeblock_Description", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextBasicAttribute_ToolStripItemCodeblock_Text {
            get {
                return ResourceManager.GetString("DotLiquidContextBasicAttribute_ToolStripItemCodeblock_Text", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextBasicAttribute_ToolStripItemSchleife_Description {
            get {
                return ResourceManager.GetString("DotLiquidContextBasicAttribute_ToolStripItemSchleife_Description", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextBasicAttribute_ToolStripItemSchleife_Text {
            get {
                return ResourceManager.GetString("DotLiquidContextBasicAttribute_ToolStripItemSchleife_Text", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextCustomTextEditAttribute_FehlerCaption {
            get {
                return ResourceManager.GetString("DotLiquidContextCustomTextEditAttribute_FehlerCaption", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextCustomTextEditAttribute_FehlerContent_TextBereitsVorhanden {
            get {
                return ResourceManager.GetString("DotLiquidContextCustomTextEditAttribute_FehlerContent_TextBereitsVorhanden", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextCustomTextEditAttribute_FehlerContent_UngueltigeZeichen {
            get {
                return ResourceManager.GetString("DotLiquidContextCustomTextEditAttribute_FehlerContent_UngueltigeZeichen", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextCustomTextEditAttribute_ToolStripItemLoeschen_Description {
            get {
                return ResourceManager.GetString("DotLiquidContextCustomTextEditAttribute_ToolStripItemLoeschen_Description", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextCustomTextEditAttribute_ToolStripItemLoeschen_Text {
            get {
                return ResourceManager.GetString("DotLiquidContextCustomTextEditAttribute_ToolStripItemLoeschen_Text", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextCustomTextEditAttribute_ToolStripItemUmbenennen_Description {
            get {
                return ResourceManager.GetString("DotLiquidContextCustomTextEditAttribute_ToolStripItemUmbenennen_Description", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextCustomTextEditAttribute_ToolStripItemUmbenennen_Text {
            get {
                return ResourceManager.GetString("DotLiquidContextCustomTextEditAttribute_ToolStripItemUmbenennen_Text", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextDeleteCustomTextAttribute_ToolStripItemDescription {
            get {
                return ResourceManager.GetString("DotLiquidContextDeleteCustomTextAttribute_ToolStripItemDescription", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextDeleteCustomTextAttribute_ToolStripItemText {
            get {
                return ResourceManager.GetString("DotLiquidContextDeleteCustomTextAttribute_ToolStripItemText", resourceCulture);
            }
        }
        
        internal static string DotLiquidContextEbayGalleryAttribute_Vorgang {
            get {
                return ResourceManager.GetString("DotLiquidContextEbayGalleryAttribute_Vorgang", resourceCulture);
            }
        }
        
        internal static string EditorMenuStripControl_Datei {
            get {
                return ResourceManager.GetString("EditorMenuStripControl_Datei", resourceCulture);
            }
        }
        
        internal static string EditorMenuStripControl_Datenbank {
            get {
                return ResourceManager.GetString("EditorMenuStripControl_Datenbank", resourceCulture);
            }
        }
        
        internal static string EditorMenuStripControl_FileOpen_ErrorMessage {
            get {
                return ResourceManager.GetString("EditorMenuStripControl_FileOpen_ErrorMessage", resourceCulture);
            }
        }
        
        internal static string EditorMenuStripControl_FileOpen_ErrorTitle {
            get {
                return ResourceManager.GetString("EditorMenuStripControl_FileOpen_ErrorTitle", resourceCulture);
            }
        }
        
        internal static string EditorMenuStripControl_FileOpenFilter {
            get {
                return ResourceManager.GetString("EditorMenuStripControl_FileOpenFilter", resourceCulture);
            }
        }
        
        internal static string EditorMenuStripControl_FileOpenTitle {
            get {
                return ResourceManager.GetString("EditorMenuStripControl_FileOpenTitle", resourceCulture);
            }
        }
        
        internal static string EditorMenuStripControl_Neu {
            get {
                return ResourceManager.GetString("EditorMenuStripControl_Neu", resourceCulture);
            }
        }
        
        internal static string EditorMenuStripControl_Oeffnen {
            get {
                return ResourceManager.GetString("EditorMenuStripControl_Oeffnen", resourceCulture);
            }
        }
        
        internal static string EditorMenuStripControl_Template {
            get {
                return ResourceManager.GetString("EditorMenuStripControl_Template", resourceCulture);
            }
        }
        
        internal static string ErrorControl_Inhalt {
            get {
                return ResourceManager.GetString("ErrorControl_Inhalt", resourceCulture);
            }
        }
        
        internal static string ErrorControl_Ueberschrift {
            get {
                return ResourceManager.GetString("ErrorControl_Ueberschrift", resourceCulture);
            }
        }
        
        internal static string MultiPreviewControl_Ansichtsmodus {
            get {
                return ResourceManager.GetString("MultiPreviewControl_Ansichtsmodus", resourceCulture);
            }
        }
        
        internal static string MultiPreviewControl_Designelement {
            get {
                return ResourceManager.GetString("MultiPreviewControl_Designelement", resourceCulture);
            }
        }
        
        internal static string MultiPreviewControl_ObjektWaehlen {
            get {
                return ResourceManager.GetString("MultiPreviewControl_ObjektWaehlen", resourceCulture);
            }
        }
        
        internal static string MultiPreviewControl_VollbildAnzeigen {
            get {
                return ResourceManager.GetString("MultiPreviewControl_VollbildAnzeigen", resourceCulture);
            }
        }
        
        internal static string MultiPreviewFullscreenDialog_CtrlHeaderHelpText {
            get {
                return ResourceManager.GetString("MultiPreviewFullscreenDialog_CtrlHeaderHelpText", resourceCulture);
            }
        }
        
        internal static string MultiPreviewFullscreenDialog_CtrlHeaderText {
            get {
                return ResourceManager.GetString("MultiPreviewFullscreenDialog_CtrlHeaderText", resourceCulture);
            }
        }
        
        internal static string MultiPreviewFullscreenDialog_Vorschau {
            get {
                return ResourceManager.GetString("MultiPreviewFullscreenDialog_Vorschau", resourceCulture);
            }
        }
        
        internal static string MultiPreviewPanelControl_RenderingLaeuft {
            get {
                return ResourceManager.GetString("MultiPreviewPanelControl_RenderingLaeuft", resourceCulture);
            }
        }
        
        internal static string MultiPreviewPanelControl_TemplateFehlerhaft {
            get {
                return ResourceManager.GetString("MultiPreviewPanelControl_TemplateFehlerhaft", resourceCulture);
            }
        }
        
        internal static string PlainPreviewControl_CtrlErrorHeader {
            get {
                return ResourceManager.GetString("PlainPreviewControl_CtrlErrorHeader", resourceCulture);
            }
        }
        
        internal static string PlainPreviewControl_CtrlErrorMessage {
            get {
                return ResourceManager.GetString("PlainPreviewControl_CtrlErrorMessage", resourceCulture);
            }
        }
        
        internal static string PlainPreviewControl_VorlageFehlerhaft {
            get {
                return ResourceManager.GetString("PlainPreviewControl_VorlageFehlerhaft", resourceCulture);
            }
        }
        
        internal static string PlainPreviewControl_VorschauWirdErzeugt {
            get {
                return ResourceManager.GetString("PlainPreviewControl_VorschauWirdErzeugt", resourceCulture);
            }
        }
        
        internal static string PropertyExplorerControl_ContextMenu_CodeSnippets {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_ContextMenu_CodeSnippets", resourceCulture);
            }
        }
        
        internal static string PropertyExplorerControl_ContextMenu_Filter {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_ContextMenu_Filter", resourceCulture);
            }
        }
        
        internal static string PropertyExplorerControl_Datentyp {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_Datentyp", resourceCulture);
            }
        }
        
        internal static string PropertyExplorerControl_HtmlInfoText {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_HtmlInfoText", resourceCulture);
            }
        }
        
        internal static string PropertyExplorerControl_Infobox {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_Infobox", resourceCulture);
            }
        }
        
        internal static string PropertyExplorerControl_Key_Vorgang {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_Key_Vorgang", resourceCulture);
            }
        }
        
        internal static string PropertyExplorerControl_ListeMitElementen {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_ListeMitElementen", resourceCulture);
            }
        }
        
        internal static string PropertyExplorerControl_NewNodeValue {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_NewNodeValue", resourceCulture);
            }
        }
        
        internal static string PropertyExplorerControl_NewNodeValue2 {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_NewNodeValue2", resourceCulture);
            }
        }
        
        internal static string PropertyExplorerControl_Variablen {
            get {
                return ResourceManager.GetString("PropertyExplorerControl_Variablen", resourceCulture);
            }
        }
        
        internal static string TemplateEditorControl_ErrorCaption_FalschesObjekt {
            get {
                return ResourceManager.GetString("TemplateEditorControl_ErrorCaption_FalschesObjekt", resourceCulture);
            }
        }
        
        internal static string TemplateEditorControl_ErrorCaption_KeineAuswahl {
            get {
                return ResourceManager.GetString("TemplateEditorControl_ErrorCaption_KeineAuswahl", resourceCulture);
            }
        }
        
        internal static string TemplateEditorControl_ErrorContent_FalschesObjekt {
            get {
                return ResourceManager.GetString("TemplateEditorControl_ErrorContent_FalschesObjekt", resourceCulture);
            }
        }
        
        internal static string TemplateEditorControl_ErrorContent_KeineAuswahl {
            get {
                return ResourceManager.GetString("TemplateEditorControl_ErrorContent_KeineAuswahl", resourceCulture);
            }
        }
        
        internal static string TemplateEditorControl_Rohdaten {
            get {
                return ResourceManager.GetString("TemplateEditorControl_Rohdaten", resourceCulture);
            }
        }
        
        internal static string TemplateEditorControl_Vorgang {
            get {
                return ResourceManager.GetString("TemplateEditorControl_Vorgang", resourceCulture);
            }
        }
        
        internal static string TemplateEditorControl_VorschauBrowser {
            get {
                return ResourceManager.GetString("TemplateEditorControl_VorschauBrowser", resourceCulture);
            }
        }
        
        internal static string TemplateEditorControl_VorschauitemWaehlen {
            get {
                return ResourceManager.GetString("TemplateEditorControl_VorschauitemWaehlen", resourceCulture);
            }
        }
        
        internal static string TemplateEditorControl_VorschauText {
            get {
                return ResourceManager.GetString("TemplateEditorControl_VorschauText", resourceCulture);
            }
        }
        
        internal static string TemplateEditorControl_VorschauWaehlen {
            get {
                return ResourceManager.GetString("TemplateEditorControl_VorschauWaehlen", resourceCulture);
            }
        }
        
        internal static string TemplateEditorForm_HeaderHelptext {
            get {
                return ResourceManager.GetString("TemplateEditorForm_HeaderHelptext", resourceCulture);
            }
        }

        internal static string TemplateEditorForm_HeaderText {
            get {
                return ResourceManager.GetString("TemplateEditorForm_HeaderText", resourceCulture);
            }
        }
        
        internal static string TemplateEditorForm_TemplateEditor {
            get {
                return ResourceManager.GetString("TemplateEditorForm_TemplateEditor", resourceCulture);
            }
        }
        
        internal static string TemplateFileDialog_DateinameAusTemplateErzeugen {
            get {
                return ResourceManager.GetString("TemplateFileDialog_DateinameAusTemplateErzeugen", resourceCulture);
            }
        }
        
        internal static string TemplateFileDialog_DateinameDirektWaehlen {
            get {
                return ResourceManager.GetString("TemplateFileDialog_DateinameDirektWaehlen", resourceCulture);
            }
        }
        
        internal static string TemplateFileDialog_DateinameFestlegen {
            get {
                return ResourceManager.GetString("TemplateFileDialog_DateinameFestlegen", resourceCulture);
            }
        }
        
        internal static string TemplateFileDialog_HeaderDescription {
            get {
                return ResourceManager.GetString("TemplateFileDialog_HeaderDescription", resourceCulture);
            }
        }
        
        internal static string TemplateFileDialog_HeaderHelptext {
            get {
                return ResourceManager.GetString("TemplateFileDialog_HeaderHelptext", resourceCulture);
            }
        }
        
        internal static string TemplateFileDialog_HeaderText {
            get {
                return ResourceManager.GetString("TemplateFileDialog_HeaderText", resourceCulture);
            }
        }
        
        internal static string TemplateFileDialog_NutzenSieDotLiquidUmVerzeichnisnamenZuErzeugen {
            get {
                return ResourceManager.GetString("TemplateFileDialog_NutzenSieDotLiquidUmVerzeichnisnamenZuErzeugen", resourceCulture);
            }
        }
        
        internal static string TemplateFileDialog_WaehleVerzeichnisnameFallsFesterVerzeichnisname {
            get {
                return ResourceManager.GetString("TemplateFileDialog_WaehleVerzeichnisnameFallsFesterVerzeichnisname", resourceCulture);
            }
        }
        
        internal static string TemplateFolderDialog_HeaderDescription_VerzeichnisnamenFestlegen {
            get {
                return ResourceManager.GetString("TemplateFolderDialog_HeaderDescription_VerzeichnisnamenFestlegen", resourceCulture);
            }
        }
        
        internal static string TemplateFolderDialog_HeaderHelptext_VerzeichnisnamenFestlegen {
            get {
                return ResourceManager.GetString("TemplateFolderDialog_HeaderHelptext_VerzeichnisnamenFestlegen", resourceCulture);
            }
        }
        
        internal static string TemplateFolderDialog_HeaderText_VerzeichnisnamenFestlegen {
            get {
                return ResourceManager.GetString("TemplateFolderDialog_HeaderText_VerzeichnisnamenFestlegen", resourceCulture);
            }
        }
        
        internal static string TemplateFolderDialog_NutzenSieDotLiquidUmVerzeichnisnamenZuErzeugen {
            get {
                return ResourceManager.GetString("TemplateFolderDialog_NutzenSieDotLiquidUmVerzeichnisnamenZuErzeugen", resourceCulture);
            }
        }
        
        internal static string TemplateFolderDialog_VerzeichnisnameDirektWaehlen {
            get {
                return ResourceManager.GetString("TemplateFolderDialog_VerzeichnisnameDirektWaehlen", resourceCulture);
            }
        }
        
        internal static string TemplateFolderDialog_VerzeichnisnameFestlegen {
            get {
                return ResourceManager.GetString("TemplateFolderDialog_VerzeichnisnameFestlegen", resourceCulture);
            }
        }
        
        internal static string TemplateFolderDialog_VerzeichnisnameTemplateErzeugen {
            get {
                return ResourceManager.GetString("TemplateFolderDialog_VerzeichnisnameTemplateErzeugen", resourceCulture);
            }
        }
        
        internal static string TemplateFolderDialog_WaehleVerzeichnisnameFallsFesterVerzeichnisname {
            get {
                return ResourceManager.GetString("TemplateFolderDialog_WaehleVerzeichnisnameFallsFesterVerzeichnisname", resourceCulture);
            }
        }
    }
}
