/*
 * Gives code static, strongly typed access to the localized strings stored under one embedded
 * resource base name in this type's assembly. Every string property reads the shared
 * ResourceManager, which is built on first use. It then calls GetString with a fixed key equal to
 * the property's own name, passing the shared culture field. No call order is required. Assigning
 * Culture changes the result of every later read in the process, and reads made before that keep
 * what they already returned. Both static fields are the only state, and every property shares
 * them.
 */
namespace melveFen.Staging.EbayVorlagenVerwaltung.Presentation.View.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class EbayDesignVorlagenResources {
        
        /// <summary>
        /// Lazily filled cache for the one ResourceManager that all properties use. It stays null
        /// until the ResourceManager getter runs for the first time, and from then on it is reused,
        /// so the manifest resource is located only once rather than on every string read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetString call below. Its default is null, which makes
        /// ResourceManager fall back to the calling thread's CurrentUICulture, so by default each
        /// thread sees strings in its own UI language. Because the field is static, a non-null
        /// value overrides that for every thread at once.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Internal and empty, because every member is static; code outside the assembly cannot
        /// create an instance, and none is needed to read a string. The attribute suppresses the
        /// analyzer warning that this constructor is never called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EbayDesignVorlagenResources() {
        }

        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Every string property reaches the resources through this getter, so the first string
            // read anywhere triggers construction of the ResourceManager.
            get {
                // Reference comparison against null decides whether construction is still pending;
                // once the field holds an instance, this branch is skipped for the rest of the
                // process.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the embedded .resources file,
                    // built from the default namespace plus the ResX file name, and lookup is
                    // anchored to the assembly holding this type. If they diverge, the first
                    // GetString call throws MissingManifestResourceException instead of returning
                    // text. Satellite assemblies for other cultures are found relative to this
                    // same assembly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Staging.EbayVorlagenVerwaltung.Presentation.View.Resources.EbayDesignVorlagenResources", typeof(EbayDesignVorlagenResources).Assembly);
                    // Building into a local first means the shared field is only ever assigned a
                    // fully constructed instance, never a partly initialised one.
                    resourceMan = temp;
                }
                // Returns the cached instance; after the first call every caller receives the same
                // object, and with it the ResourceSet caching that ResourceManager keeps per
                // culture.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Returns null until some caller assigns a culture, meaning lookups currently follow
            // the thread's UI culture.
            get {
                return resourceCulture;
            }
            // Setting this affects only later property reads, because each property calls
            // GetString anew and keeps no copy of earlier results. Example: with the thread in
            // de-DE and this set to en-US, lookups try en-US, then en, then the neutral resources.
            // Setting it back to null restores per-thread behaviour.
            set {
                // A plain assignment with no validation; any CultureInfo, or null, is accepted and
                // used as is by the next lookup.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// All string properties from here to the end follow one pattern: a getter with no caching
        /// of its own that forwards its key to GetString, so the returned text always reflects the
        /// current Culture value and the resources deployed with the assembly.
        /// </summary>
        public static string CustomPlaceholderEditor_Button_HTML_Editor {
            get {
                // GetString walks the culture fallback chain down to the neutral resources. It
                // returns null when no resource set in that chain holds the key, so callers can
                // receive null, for example when the ResX entry was removed.
                return ResourceManager.GetString("CustomPlaceholderEditor_Button_HTML_Editor", resourceCulture);
            }
        }
        
        public static string CustomPlaceholderEditor_Label_Platzhaltername {
            get {
                return ResourceManager.GetString("CustomPlaceholderEditor_Label_Platzhaltername", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key string repeats the property name exactly as written here. Lookups are
        /// case-sensitive, so the ResX entry must use this same spelling; renaming only the
        /// property or only the entry makes the getter return null.
        /// </summary>
        public static string CustomPlaceholerControl_GroupBox_Eigene_Platzhaltervariablen {
            get {
                return ResourceManager.GetString("CustomPlaceholerControl_GroupBox_Eigene_Platzhaltervariablen", resourceCulture);
            }
        }
        
        public static string DotLiquidEditorControl_Button_Globale_Textbausteine {
            get {
                return ResourceManager.GetString("DotLiquidEditorControl_Button_Globale_Textbausteine", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each prefix ahead of the first underscore groups keys by the view that uses them. Keys
        /// are still independent, so two buttons with similar captions in different groups are
        /// translated and changed separately.
        /// </summary>
        public static string EbayDesignVorlagen_Button_Cancel {
            get {
                return ResourceManager.GetString("EbayDesignVorlagen_Button_Cancel", resourceCulture);
            }
        }
        
        public static string EbayDesignVorlagen_Button_OK {
            get {
                return ResourceManager.GetString("EbayDesignVorlagen_Button_OK", resourceCulture);
            }
        }
        
        public static string EbayDesignVorlagen_Header_Description {
            get {
                return ResourceManager.GetString("EbayDesignVorlagen_Header_Description", resourceCulture);
            }
        }
        
        public static string EbayDesignVorlagen_Header_HotLinkTitle {
            get {
                return ResourceManager.GetString("EbayDesignVorlagen_Header_HotLinkTitle", resourceCulture);
            }
        }
        
        public static string EbayDesignVorlagen_HeaderTitle {
            get {
                return ResourceManager.GetString("EbayDesignVorlagen_HeaderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Its key differs from EbayVorlageErstellenForm_String_Text_Marktplaetze further down, so
        /// these two texts are separate entries even if translators give them identical wording.
        /// </summary>
        public static string EbayDesignVorlagen_String_Text_Marktplaetze {
            get {
                return ResourceManager.GetString("EbayDesignVorlagen_String_Text_Marktplaetze", resourceCulture);
            }
        }
    
        /// <summary>
        /// Abbrechen and Ok for this group are their own keys, separate from the
        /// EbayDesignVorlagen_Button_Cancel and _OK keys above; editing one pair leaves the other
        /// untouched.
        /// </summary>
        public static string EbayVorlageAktualisieren_Button_Abbrechen {
            get {
                return ResourceManager.GetString("EbayVorlageAktualisieren_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string EbayVorlageAktualisieren_Button_Ok {
            get {
                return ResourceManager.GetString("EbayVorlageAktualisieren_Button_Ok", resourceCulture);
            }
        }
        
        public static string EbayVorlageAktualisieren_Header_Description_Quellverzeichnis {
            get {
                return ResourceManager.GetString("EbayVorlageAktualisieren_Header_Description_Quellverzeichnis", resourceCulture);
            }
        }
        
        public static string EbayVorlageAktualisieren_Header_HotLinkTitle {
            get {
                return ResourceManager.GetString("EbayVorlageAktualisieren_Header_HotLinkTitle", resourceCulture);
            }
        }
        
        public static string EbayVorlageAktualisieren_HeaderTitle {
            get {
                return ResourceManager.GetString("EbayVorlageAktualisieren_HeaderTitle", resourceCulture);
            }
        }
        
        public static string EbayVorlageAktualisieren_ViewControl_Quellverzeichnis {
            get {
                return ResourceManager.GetString("EbayVorlageAktualisieren_ViewControl_Quellverzeichnis", resourceCulture);
            }
        }
        
        public static string EbayVorlageBilderUpdate_Button_Abbrechen {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_Button_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains a non-ASCII letter. The lookup compares it to the ResX key as an exact
        /// string, so the entry must keep that character rather than a transliterated form.
        /// </summary>
        public static string EbayVorlageBilderUpdate_Button_Schließen {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_Button_Schließen", resourceCulture);
            }
        }
        
        public static string EbayVorlageBilderUpdate_Button_Starten {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_Button_Starten", resourceCulture);
            }
        }
        
        /// <summary>
        /// Differs from EbayVorlageBilderUpdate_Button_Starten only by the digit, making it a
        /// second, distinct entry that is looked up independently.
        /// </summary>
        public static string EbayVorlageBilderUpdate_Button1_Starten {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_Button1_Starten", resourceCulture);
            }
        }
        
        public static string EbayVorlageBilderUpdate_Header_HelpText {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_Header_HelpText", resourceCulture);
            }
        }
        
        public static string EbayVorlageBilderUpdate_Header_Text {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_Header_Text", resourceCulture);
            }
        }
        
        public static string EbayVorlageBilderUpdate_Label_Abgleich_Bild_URLS {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_Label_Abgleich_Bild_URLS", resourceCulture);
            }
        }
        
        /// <summary>
        /// RadioButton_Alle and Radiobutton_Alle_Bilder differ in more than case, and the same
        /// holds for the Fehlende pair below. Each of the four properties therefore needs its own
        /// entry in every localized ResX, or that property yields null for the culture lacking it,
        /// after neutral fallback.
        /// </summary>
        public static string EbayVorlageBilderUpdate_RadioButton_Alle {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_RadioButton_Alle", resourceCulture);
            }
        }
        
        public static string EbayVorlageBilderUpdate_Radiobutton_Alle_Bilder {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_Radiobutton_Alle_Bilder", resourceCulture);
            }
        }
        
        public static string EbayVorlageBilderUpdate_RadioButton_Fehlende {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_RadioButton_Fehlende", resourceCulture);
            }
        }
        
        public static string EbayVorlageBilderUpdate_RadioButton_Fehlende_Bilder {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_RadioButton_Fehlende_Bilder", resourceCulture);
            }
        }
        
        public static string EbayVorlageBilderUpdate_String_Text_Galeriebilder {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_String_Text_Galeriebilder", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tip text and tip title are separate keys, so a translation can change the length of one
        /// without touching the other.
        /// </summary>
        public static string EbayVorlageBilderUpdate_TipText_Wurde_Gestartet {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_TipText_Wurde_Gestartet", resourceCulture);
            }
        }
        
        public static string EbayVorlageBilderUpdate_TipTitle_Aktualisieren {
            get {
                return ResourceManager.GetString("EbayVorlageBilderUpdate_TipTitle_Aktualisieren", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four RadioButton keys of this group are fetched one by one; nothing here ties them
        /// together as a set, so adding a fifth option means adding a new key and property.
        /// </summary>
        public static string EbayVorlageErstellenControl_RadioButton_Eigene_Vorlage {
            get {
                return ResourceManager.GetString("EbayVorlageErstellenControl_RadioButton_Eigene_Vorlage", resourceCulture);
            }
        }
        
        public static string EbayVorlageErstellenControl_RadioButton_Leere_Bootstrap {
            get {
                return ResourceManager.GetString("EbayVorlageErstellenControl_RadioButton_Leere_Bootstrap", resourceCulture);
            }
        }
        
        public static string EbayVorlageErstellenControl_RadioButton_Leere_Vorlage {
            get {
                return ResourceManager.GetString("EbayVorlageErstellenControl_RadioButton_Leere_Vorlage", resourceCulture);
            }
        }
        
        public static string EbayVorlageErstellenControl_RadioButton_Vorhandene_Vorlagen {
            get {
                return ResourceManager.GetString("EbayVorlageErstellenControl_RadioButton_Vorhandene_Vorlagen", resourceCulture);
            }
        }
        
        public static string EbayVorlageErstellenForm_Button_Abbrechen {
            get {
                return ResourceManager.GetString("EbayVorlageErstellenForm_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string EbayVorlageErstellenForm_Button_OK {
            get {
                return ResourceManager.GetString("EbayVorlageErstellenForm_Button_OK", resourceCulture);
            }
        }
        
        public static string EbayVorlageErstellenForm_Header_Description {
            get {
                return ResourceManager.GetString("EbayVorlageErstellenForm_Header_Description", resourceCulture);
            }
        }
        
        public static string EbayVorlageErstellenForm_Header_HotLinkTitle {
            get {
                return ResourceManager.GetString("EbayVorlageErstellenForm_Header_HotLinkTitle", resourceCulture);
            }
        }
        
        public static string EbayVorlageErstellenForm_Header_Title {
            get {
                return ResourceManager.GetString("EbayVorlageErstellenForm_Header_Title", resourceCulture);
            }
        }
        
        public static string EbayVorlageErstellenForm_String_Text_Marktplaetze {
            get {
                return ResourceManager.GetString("EbayVorlageErstellenForm_String_Text_Marktplaetze", resourceCulture);
            }
        }
        
        /// <summary>
        /// Footer button keys for this group carry an extra Footer segment; the property name and
        /// the ResX key must both keep it.
        /// </summary>
        public static string EbayVorlageExportForm_Button_Footer_Abbrechen {
            get {
                return ResourceManager.GetString("EbayVorlageExportForm_Button_Footer_Abbrechen", resourceCulture);
            }
        }
        
        public static string EbayVorlageExportForm_Button_Footer_Ok {
            get {
                return ResourceManager.GetString("EbayVorlageExportForm_Button_Footer_Ok", resourceCulture);
            }
        }
        
        public static string EbayVorlageExportForm_Header_Description {
            get {
                return ResourceManager.GetString("EbayVorlageExportForm_Header_Description", resourceCulture);
            }
        }
        
        public static string EbayVorlageExportForm_Header_HotlinkTitle {
            get {
                return ResourceManager.GetString("EbayVorlageExportForm_Header_HotlinkTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// A MessageBox_Fehler key exists separately under several prefixes, here and further down,
        /// and each one resolves only its own entry.
        /// </summary>
        public static string EbayVorlageExportForm_MessageBox_Fehler {
            get {
                return ResourceManager.GetString("EbayVorlageExportForm_MessageBox_Fehler", resourceCulture);
            }
        }
        
        public static string EbayVorlageExportForm_MessageBox_Kein_Zielpfad {
            get {
                return ResourceManager.GetString("EbayVorlageExportForm_MessageBox_Kein_Zielpfad", resourceCulture);
            }
        }
        
        public static string EbayVorlageExportForm_String_Text_Designvorlage_Exportieren {
            get {
                return ResourceManager.GetString("EbayVorlageExportForm_String_Text_Designvorlage_Exportieren", resourceCulture);
            }
        }
        
        /// <summary>
        /// Both delta-list strings are read with the same shared culture as every other property;
        /// nothing here formats or fills in values, so any placeholders in the text are left for
        /// the caller.
        /// </summary>
        public static string EbayVorlagenDeltaList_String_Designvorlage_Nicht_EA {
            get {
                return ResourceManager.GetString("EbayVorlagenDeltaList_String_Designvorlage_Nicht_EA", resourceCulture);
            }
        }
        
        public static string EbayVorlagenDeltaList_String_Fehler_Upload {
            get {
                return ResourceManager.GetString("EbayVorlagenDeltaList_String_Fehler_Upload", resourceCulture);
            }
        }
        
        public static string EbayVorlagenListe_Button_Aktualisieren {
            get {
                return ResourceManager.GetString("EbayVorlagenListe_Button_Aktualisieren", resourceCulture);
            }
        }
        
        public static string EbayVorlagenListe_Button_Anlegen {
            get {
                return ResourceManager.GetString("EbayVorlagenListe_Button_Anlegen", resourceCulture);
            }
        }
        
        public static string EbayVorlagenListe_Button_Exportieren {
            get {
                return ResourceManager.GetString("EbayVorlagenListe_Button_Exportieren", resourceCulture);
            }
        }
        
        public static string EbayVorlagenListe_Button_Kopie {
            get {
                return ResourceManager.GetString("EbayVorlagenListe_Button_Kopie", resourceCulture);
            }
        }
        
        public static string EbayVorlagenListe_Button_Loeschen {
            get {
                return ResourceManager.GetString("EbayVorlagenListe_Button_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListView_Empty_Keine and ListView_Leer are two separate keys within the same group, each
        /// resolved on its own.
        /// </summary>
        public static string EbayVorlagenListe_ListView_Empty_Keine {
            get {
                return ResourceManager.GetString("EbayVorlagenListe_ListView_Empty_Keine", resourceCulture);
            }
        }
        
        public static string EbayVorlagenListe_ListView_Leer {
            get {
                return ResourceManager.GetString("EbayVorlagenListe_ListView_Leer", resourceCulture);
            }
        }
        
        public static string EbayVorlagenPathSelector_Button_Leer {
            get {
                return ResourceManager.GetString("EbayVorlagenPathSelector_Button_Leer", resourceCulture);
            }
        }
        
        public static string EbayVorlagenPathSelector_Zielverzeichnis {
            get {
                return ResourceManager.GetString("EbayVorlagenPathSelector_Zielverzeichnis", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltung_Button_Angebotsvorlage_Waehlen {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_Button_Angebotsvorlage_Waehlen", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltung_Button_Browser_Vorschau {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_Button_Browser_Vorschau", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltung_Button_Galeriebilder {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_Button_Galeriebilder", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltung_Button_Speichern {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_Button_Speichern", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltung_GroupBox_Vorlagen {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_GroupBox_Vorlagen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Contains a non-ASCII letter in the key; the same rule of exact string matching against
        /// the ResX entry applies.
        /// </summary>
        public static string EbayVorlagenVerwaltung_Markierten_Löschen {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_Markierten_Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains a non-ASCII letter as well, so the entry must match it character for
        /// character.
        /// </summary>
        public static string EbayVorlagenVerwaltung_MessageBox_Alle_Geänderten_Speichern {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_MessageBox_Alle_Geänderten_Speichern", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltung_MessageBox_Fehler {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_MessageBox_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is used exactly as written; the property name and the ResX entry must stay
        /// identical for the lookup to succeed.
        /// </summary>
        public static string EbayVorlagenVerwaltung_String_Standartdtemplates_Nicht_Aktualisiert {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_String_Standartdtemplates_Nicht_Aktualisiert", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four TapPage keys are read independently. Renaming one tab text in the ResX changes
        /// only the property with that key.
        /// </summary>
        public static string EbayVorlagenVerwaltung_TapPage_Bearbeiten {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_TapPage_Bearbeiten", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltung_TapPage_Bilder {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_TapPage_Bilder", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltung_TapPage_Css {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_TapPage_Css", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltung_TapPage_Vorschau {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_TapPage_Vorschau", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltung_Verzeichnis_Daten {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltung_Verzeichnis_Daten", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Helper group mixes keys with and without a MessageBox segment. Only the key string
        /// matters to the lookup; the segment has no effect on how the text is fetched.
        /// </summary>
        public static string EbayVorlagenVerwaltungHelper_Fortfahren {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltungHelper_Fortfahren", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltungHelper_Keine_CSS {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltungHelper_Keine_CSS", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltungHelper_Keine_HTML {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltungHelper_Keine_HTML", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltungHelper_Leere_Vorlage {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltungHelper_Leere_Vorlage", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltungHelper_MessageBox_Angebote_Aktualisieren {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltungHelper_MessageBox_Angebote_Aktualisieren", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltungHelper_MessageBox_Fehler {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltungHelper_MessageBox_Fehler", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltungHelper_MessageBox_Vorschaudatei_Existiert_Nicht {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltungHelper_MessageBox_Vorschaudatei_Existiert_Nicht", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltungHelper_Pfad_Existiert_Nicht {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltungHelper_Pfad_Existiert_Nicht", resourceCulture);
            }
        }
        
        public static string EbayVorlagenVerwaltungHelper_String_Leere_Bootstrap_Vorlage {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltungHelper_String_Leere_Bootstrap_Vorlage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, it returns text without caching, so a culture change made just
        /// before the read is already reflected.
        /// </summary>
        public static string EbayVorlagenVerwaltungHelper_Template_Wurde_Geaendert {
            get {
                return ResourceManager.GetString("EbayVorlagenVerwaltungHelper_Template_Wurde_Geaendert", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ListViewColumn keys have no view prefix; all of them are read through the same
        /// ResourceManager and culture as the prefixed keys.
        /// </summary>
        public static string ListViewColumn_Beschreibung {
            get {
                return ResourceManager.GetString("ListViewColumn_Beschreibung", resourceCulture);
            }
        }
        
        public static string ListViewColumn_Name {
            get {
                return ResourceManager.GetString("ListViewColumn_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PictureSelector group follows the same per-key lookup; Entfernen and Hinzufuegen are
        /// separate entries even though they form a pair in the layout.
        /// </summary>
        public static string PictureSelector_Button_Entfernen {
            get {
                return ResourceManager.GetString("PictureSelector_Button_Entfernen", resourceCulture);
            }
        }
        
        public static string PictureSelector_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("PictureSelector_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        public static string PictureSelector_GroupBox_Vorschau {
            get {
                return ResourceManager.GetString("PictureSelector_GroupBox_Vorschau", resourceCulture);
            }
        }
        
        public static string PictureSelector_ListView_Empty_Keine {
            get {
                return ResourceManager.GetString("PictureSelector_ListView_Empty_Keine", resourceCulture);
            }
        }
        
        public static string PictureSelector_MessageBox_Fehler {
            get {
                return ResourceManager.GetString("PictureSelector_MessageBox_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last key behaves like all the others: text for the current culture, or null if no
        /// resource set in the fallback chain holds the key.
        /// </summary>
        public static string PictureSelector_MessageBox_Wurde_Nicht_Gefunden {
            get {
                return ResourceManager.GetString("PictureSelector_MessageBox_Wurde_Nicht_Gefunden", resourceCulture);
            }
        }
    }
}
