/*
 * Serves the statistics forms' localized text as static string properties, each of which reads one
 * named entry from an embedded resource table. The first read of any property goes through
 * ResourceManager, which builds one ResourceManager bound to this assembly and stores it. Later
 * reads reuse that stored manager. Each property passes its key and the shared culture field to
 * GetString, so setting Culture once changes the language of every later lookup, while leaving it
 * null defers to the reading thread's CurrentUICulture. Beyond that, no call order is needed: the
 * properties can be read in any order, and the first read does the setup.
 */
namespace melveFen.Forms.Statistik.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der Option /str erneut aus, oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class StatistikResources {
        
        /// <summary>
        /// Cache for the manager. It stays null until the ResourceManager getter first runs, and
        /// every string property then reuses it, so later reads skip construction and the manager's
        /// own cache of loaded resource sets is kept for the life of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetString call in this class. It is null by default, and then
        /// ResourceManager resolves each lookup against Thread.CurrentThread.CurrentUICulture at
        /// the moment of the call. Because the field is static, a non-null value pins the lookups
        /// of every thread and every form to that one culture until it is changed again.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// All lookups go through static members, so an instance holds no state. The attribute
        /// silences code-analysis rule CA1811, which reports internal or private code that nothing
        /// calls.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StatistikResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Creates the manager on first use rather than in a static constructor, so merely
            // touching the type costs nothing until a string is actually read.
            get {
                // ReferenceEquals tests for null without going through any overloaded equality
                // operator. No lock is taken, so two threads that race on the very first read may
                // each build a manager, and the instance from the later assignment is the one
                // kept; both use the same base name and assembly.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the embedded .resources file:
                    // namespace, folder path and file name without extension. If the .resx is
                    // moved or renamed so that its manifest name changes while this literal does
                    // not, the first GetString call throws MissingManifestResourceException rather
                    // than returning null. Passing this class's own assembly means the neutral
                    // strings come from here, and culture-specific ones come from its satellite
                    // assemblies.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Statistik.Resources.StatistikResources", typeof(StatistikResources).Assembly);
                    // The field is assigned only after construction completes, so no reader sees a
                    // partly built manager. If the constructor throws, the field stays null and
                    // the next read tries again.
                    resourceMan = temp;
                }
                // Every string property reaches the resources through this return value, never
                // through the field directly, so the lazy creation above always runs before the
                // first lookup.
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
                // Returns null unless something has assigned a culture. Null does not mean
                // invariant culture: it means "use the thread's current UI culture" at each
                // lookup.
                return resourceCulture;
            }
            set {
                // Affects only reads made after the assignment. Text already copied into controls
                // keeps the old language, so a form has to read the properties again to switch
                // language. Assigning null returns to following CurrentUICulture, and because the
                // field is static, the change applies to every thread at once.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// This property, like the others below, returns ResourceManager.GetString for the key
        /// written in its literal. The literal, not the property name, is the lookup key. Renaming
        /// the property therefore leaves lookups intact, but editing the literal without renaming
        /// the matching .resx entry makes GetString return null. Matching is case-sensitive by
        /// default, so "Alles_Beachten" and "alles_beachten" would be two different entries.
        /// </summary>
        public static string AllgemeineEinstellungen_CheckBox_Alles_Beachten {
            get {
                return ResourceManager.GetString("AllgemeineEinstellungen_CheckBox_Alles_Beachten", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the resource set for the requested culture lacks this key, ResourceManager falls back
        /// through the parent cultures, for example from de-AT to de, and finally to the neutral
        /// resources embedded in this assembly. Null comes back only when no level in that chain
        /// has the entry.
        /// </summary>
        public static string AllgemeineEinstellungen_GroupBox_Filterkriterium {
            get {
                return ResourceManager.GetString("AllgemeineEinstellungen_GroupBox_Filterkriterium", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read performs a fresh lookup instead of caching the string in a static field. A
        /// Culture change between two reads can therefore make the same property return different
        /// text, with no restart needed.
        /// </summary>
        public static string AllgemeineEinstellungen_GroupBox_OptionaleEinstellungen {
            get {
                return ResourceManager.GetString("AllgemeineEinstellungen_GroupBox_OptionaleEinstellungen", resourceCulture);
            }
        }
        
        public static string AllgemeineEinstellungen_GroupBox_Zeitraum {
            get {
                return ResourceManager.GetString("AllgemeineEinstellungen_GroupBox_Zeitraum", resourceCulture);
            }
        }
        
        public static string AllgemeineEinstellungen_Label_Auffaecherung {
            get {
                return ResourceManager.GetString("AllgemeineEinstellungen_Label_Auffaecherung", resourceCulture);
            }
        }
        
        public static string AllgemeineEinstellungen_Label_Begrenzen {
            get {
                return ResourceManager.GetString("AllgemeineEinstellungen_Label_Begrenzen", resourceCulture);
            }
        }
        
        public static string AllgemeineEinstellungen_Label_Einschraenkung {
            get {
                return ResourceManager.GetString("AllgemeineEinstellungen_Label_Einschraenkung", resourceCulture);
            }
        }
        
        public static string AllgemeineEinstellungen_Label_Gruppierung {
            get {
                return ResourceManager.GetString("AllgemeineEinstellungen_Label_Gruppierung", resourceCulture);
            }
        }
        
        /// <summary>
        /// Flop, Keine and Top are three unrelated keys as far as this class is concerned. Nothing
        /// here ties them to an enum, a list or an ordering, so any mapping from a selected option
        /// to one of these strings is done wherever they are read.
        /// </summary>
        public static string AuswahlEinschraenkung_Flop {
            get {
                return ResourceManager.GetString("AuswahlEinschraenkung_Flop", resourceCulture);
            }
        }
        
        public static string AuswahlEinschraenkung_Keine {
            get {
                return ResourceManager.GetString("AuswahlEinschraenkung_Keine", resourceCulture);
            }
        }
        
        public static string AuswahlEinschraenkung_Top {
            get {
                return ResourceManager.GetString("AuswahlEinschraenkung_Top", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ja and Nein are two independent entries. Code that compares displayed text against one
        /// of them should read both under the same Culture setting, because a culture change in
        /// between would make the comparison fail.
        /// </summary>
        public static string BoolOption_Value_Ja {
            get {
                return ResourceManager.GetString("BoolOption_Value_Ja", resourceCulture);
            }
        }
        
        public static string BoolOption_Value_Nein {
            get {
                return ResourceManager.GetString("BoolOption_Value_Nein", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ChartContextMenu keys and the ChartControl keys further down are distinct entries
        /// even where their last part is the same, as with Datenpunkte, Drucken, Legende and
        /// Sichtbar. Translating or changing one leaves the other as it was.
        /// </summary>
        public static string ChartContextMenu_ToolStripMenuItem_Datenpunkte {
            get {
                return ResourceManager.GetString("ChartContextMenu_ToolStripMenuItem_Datenpunkte", resourceCulture);
            }
        }
        
        public static string ChartContextMenu_ToolStripMenuItem_Drucken {
            get {
                return ResourceManager.GetString("ChartContextMenu_ToolStripMenuItem_Drucken", resourceCulture);
            }
        }
        
        public static string ChartContextMenu_ToolStripMenuItem_Druckerfreundlich {
            get {
                return ResourceManager.GetString("ChartContextMenu_ToolStripMenuItem_Druckerfreundlich", resourceCulture);
            }
        }
        
        public static string ChartContextMenu_ToolStripMenuItem_Legende {
            get {
                return ResourceManager.GetString("ChartContextMenu_ToolStripMenuItem_Legende", resourceCulture);
            }
        }
        
        public static string ChartContextMenu_ToolStripMenuItem_Schnelldruck {
            get {
                return ResourceManager.GetString("ChartContextMenu_ToolStripMenuItem_Schnelldruck", resourceCulture);
            }
        }
        
        public static string ChartContextMenu_ToolStripMenuItem_Sichtbar {
            get {
                return ResourceManager.GetString("ChartContextMenu_ToolStripMenuItem_Sichtbar", resourceCulture);
            }
        }
        
        public static string ChartContextMenu_ToolStripMenuItem_Speichern {
            get {
                return ResourceManager.GetString("ChartContextMenu_ToolStripMenuItem_Speichern", resourceCulture);
            }
        }
        
        public static string ChartContextMenu_ToolStripMenuItem_WerteAnzeigen {
            get {
                return ResourceManager.GetString("ChartContextMenu_ToolStripMenuItem_WerteAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the ChartControl entries, which cover buttons, split buttons, tab pages and menu
        /// items. The control kind is only part of the key text; this class does not check how the
        /// string is used.
        /// </summary>
        public static string ChartControl_Button_Exportieren {
            get {
                return ResourceManager.GetString("ChartControl_Button_Exportieren", resourceCulture);
            }
        }
        
        /// <summary>
        /// A tooltip string goes through the same GetString call as every label. A missing entry
        /// yields null, and a control given null text shows nothing rather than failing.
        /// </summary>
        public static string ChartControl_Button_Help_ToolTip {
            get {
                return ResourceManager.GetString("ChartControl_Button_Help_ToolTip", resourceCulture);
            }
        }
        
        public static string ChartControl_Button_Speichern {
            get {
                return ResourceManager.GetString("ChartControl_Button_Speichern", resourceCulture);
            }
        }
        
        public static string ChartControl_SplitButton_Datenpunkte {
            get {
                return ResourceManager.GetString("ChartControl_SplitButton_Datenpunkte", resourceCulture);
            }
        }
        
        public static string ChartControl_SplitButton_Drucken {
            get {
                return ResourceManager.GetString("ChartControl_SplitButton_Drucken", resourceCulture);
            }
        }
        
        public static string ChartControl_SplitButton_Legende {
            get {
                return ResourceManager.GetString("ChartControl_SplitButton_Legende", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three ChartControl_TabPage keys, Daten, Diagrammeinstellungen and Zusammenfassung,
        /// are looked up one by one. Adding a tab page with its own caption needs a new .resx entry
        /// and a new property here.
        /// </summary>
        public static string ChartControl_TabPage_Daten {
            get {
                return ResourceManager.GetString("ChartControl_TabPage_Daten", resourceCulture);
            }
        }
        
        public static string ChartControl_TabPage_Diagrammeinstellungen {
            get {
                return ResourceManager.GetString("ChartControl_TabPage_Diagrammeinstellungen", resourceCulture);
            }
        }
        
        public static string ChartControl_TabPage_Zusammenfassung {
            get {
                return ResourceManager.GetString("ChartControl_TabPage_Zusammenfassung", resourceCulture);
            }
        }
        
        public static string ChartControl_ToolStripMenuItem_FarbenAnzeigen {
            get {
                return ResourceManager.GetString("ChartControl_ToolStripMenuItem_FarbenAnzeigen", resourceCulture);
            }
        }
        
        public static string ChartControl_ToolStripMenuItem_Sichtbar {
            get {
                return ResourceManager.GetString("ChartControl_ToolStripMenuItem_Sichtbar", resourceCulture);
            }
        }
        
        /// <summary>
        /// ChartEinstellungen_TabPage_Allgemein and EinstellungenTabControl_TabPage_Allgemein
        /// further down are separate entries, so the two tab captions can differ per culture even
        /// though both keys end in Allgemein.
        /// </summary>
        public static string ChartEinstellungen_TabPage_3D_Einstellungen {
            get {
                return ResourceManager.GetString("ChartEinstellungen_TabPage_3D_Einstellungen", resourceCulture);
            }
        }
        
        public static string ChartEinstellungen_TabPage_Allgemein {
            get {
                return ResourceManager.GetString("ChartEinstellungen_TabPage_Allgemein", resourceCulture);
            }
        }
        
        /// <summary>
        /// DetailText_GroupBox_Zusammenfassung is a separate key from
        /// ChartControl_TabPage_Zusammenfassung above, so the group box caption and the tab caption
        /// are translated independently.
        /// </summary>
        public static string DetailText_GroupBox_Zusammenfassung {
            get {
                return ResourceManager.GetString("DetailText_GroupBox_Zusammenfassung", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literals keep the prefix exactly as written. Lookups match names exactly, so
        /// this literal and the .resx entry name must be changed together or not at all.
        /// </summary>
        public static string DiaframmEinstellungen_GroupBox_Diagrammeinstellungen {
            get {
                return ResourceManager.GetString("DiaframmEinstellungen_GroupBox_Diagrammeinstellungen", resourceCulture);
            }
        }
        
        public static string DiaframmEinstellungen_Label_Diagrammtyp {
            get {
                return ResourceManager.GetString("DiaframmEinstellungen_Label_Diagrammtyp", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DreiDEinstellungen entries pair a _Name key with an _Einheit key for each of the
        /// five Regler settings: Datenreihenabstand, HorizontaleDrehung, Perspektive, Punkttiefe
        /// and Rotation. A Default pair, ReglerName and Einheit, comes alongside them. The pairing
        /// exists only in the key names, so adding a setting means adding both entries to the .resx
        /// and both properties here.
        /// </summary>
        public static string DreiDEinstellungen_Button_Zuruecksetzen {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Button_Zuruecksetzen", resourceCulture);
            }
        }
        
        public static string DreiDEinstellungen_CheckBox_Aktive {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_CheckBox_Aktive", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Default pair is looked up like any other entry. Nothing in this class substitutes it
        /// when a specific setting's _Name or _Einheit key is missing; a missing key still returns
        /// null.
        /// </summary>
        public static string DreiDEinstellungen_Regler_Default_Label_Einheit {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Default_Label_Einheit", resourceCulture);
            }
        }
        
        public static string DreiDEinstellungen_Regler_Default_Label_ReglerName {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Default_Label_ReglerName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _Einheit and _Name keys for one setting sort next to each other because the keys are
        /// in case-insensitive alphabetical order. The Einheit key always comes first, since E
        /// sorts before N.
        /// </summary>
        public static string DreiDEinstellungen_Regler_Einstellung_Datenreihenabstand_Einheit {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Einstellung_Datenreihenabstand_Einheit", resourceCulture);
            }
        }
        
        public static string DreiDEinstellungen_Regler_Einstellung_Datenreihenabstand_Name {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Einstellung_Datenreihenabstand_Name", resourceCulture);
            }
        }
        
        public static string DreiDEinstellungen_Regler_Einstellung_HorizontaleDrehung_Einheit {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Einstellung_HorizontaleDrehung_Einheit", resourceCulture);
            }
        }
        
        public static string DreiDEinstellungen_Regler_Einstellung_HorizontaleDrehung_Name {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Einstellung_HorizontaleDrehung_Name", resourceCulture);
            }
        }
        
        public static string DreiDEinstellungen_Regler_Einstellung_Perspektive_Einheit {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Einstellung_Perspektive_Einheit", resourceCulture);
            }
        }
        
        public static string DreiDEinstellungen_Regler_Einstellung_Perspektive_Name {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Einstellung_Perspektive_Name", resourceCulture);
            }
        }
        
        public static string DreiDEinstellungen_Regler_Einstellung_Punkttiefe_Einheit {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Einstellung_Punkttiefe_Einheit", resourceCulture);
            }
        }
        
        public static string DreiDEinstellungen_Regler_Einstellung_Punkttiefe_Name {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Einstellung_Punkttiefe_Name", resourceCulture);
            }
        }
        
        public static string DreiDEinstellungen_Regler_Einstellung_Rotation_Einheit {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Einstellung_Rotation_Einheit", resourceCulture);
            }
        }
        
        public static string DreiDEinstellungen_Regler_Einstellung_Rotation_Name {
            get {
                return ResourceManager.GetString("DreiDEinstellungen_Regler_Einstellung_Rotation_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// EinstellungenTabControl has three keys: a message label and the two tab captions
        /// Allgemein and Filter.
        /// </summary>
        public static string EinstellungenTabControl_Label_Keine_Elemente {
            get {
                return ResourceManager.GetString("EinstellungenTabControl_Label_Keine_Elemente", resourceCulture);
            }
        }
        
        public static string EinstellungenTabControl_TabPage_Allgemein {
            get {
                return ResourceManager.GetString("EinstellungenTabControl_TabPage_Allgemein", resourceCulture);
            }
        }
        
        public static string EinstellungenTabControl_TabPage_Filter {
            get {
                return ResourceManager.GetString("EinstellungenTabControl_TabPage_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ergebnis_Spalte_Gesamt and Ergebnis_Zeile_Gesamt are two keys, and
        /// StatistikverwaltungForm_ExportData_Row_Gesamt further down is a third. Each can carry a
        /// different translation, so on-screen totals and exported totals need not use the same
        /// word.
        /// </summary>
        public static string Ergebnis_Spalte_Durchschnitt_Anzeigename {
            get {
                return ResourceManager.GetString("Ergebnis_Spalte_Durchschnitt_Anzeigename", resourceCulture);
            }
        }
        
        public static string Ergebnis_Spalte_Gesamt_Anzeigename {
            get {
                return ResourceManager.GetString("Ergebnis_Spalte_Gesamt_Anzeigename", resourceCulture);
            }
        }
        
        public static string Ergebnis_Zeile_Gesamt_Anzeigename {
            get {
                return ResourceManager.GetString("Ergebnis_Zeile_Gesamt_Anzeigename", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key uses the prefix ErgebnissAnzeige exactly as stored. Correcting the spelling in
        /// the literal alone would no longer match the .resx entry.
        /// </summary>
        public static string ErgebnissAnzeige_Chart_Title {
            get {
                return ResourceManager.GetString("ErgebnissAnzeige_Chart_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three FehlerhafteVorlage keys: an export button caption and two label texts. Each is
        /// fetched on its own, with no composition in this class.
        /// </summary>
        public static string FehlerhafteVorlage_Button_Export {
            get {
                return ResourceManager.GetString("FehlerhafteVorlage_Button_Export", resourceCulture);
            }
        }
        
        public static string FehlerhafteVorlage_Label_Hinweis {
            get {
                return ResourceManager.GetString("FehlerhafteVorlage_Label_Hinweis", resourceCulture);
            }
        }
        
        public static string FehlerhafteVorlage_Label_Vorlage_Nicht_Geladen {
            get {
                return ResourceManager.GetString("FehlerhafteVorlage_Label_Vorlage_Nicht_Geladen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Filter button captions. Alle_Loeschen and Loeschen are distinct entries, not one string
        /// with a variant.
        /// </summary>
        public static string Filter_Button_Alle_Loeschen {
            get {
                return ResourceManager.GetString("Filter_Button_Alle_Loeschen", resourceCulture);
            }
        }
        
        public static string Filter_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("Filter_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        public static string Filter_Button_Loeschen {
            get {
                return ResourceManager.GetString("Filter_Button_Loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plural and Singular are separate keys. Nothing here chooses between them or inserts a
        /// count, so the choice and any placeholder formatting happen where they are read. If
        /// either text contains composite-format placeholders, string.Format at the call site needs
        /// enough arguments, or it throws FormatException.
        /// </summary>
        public static string Filter_Fehlende_Rechte_Plural {
            get {
                return ResourceManager.GetString("Filter_Fehlende_Rechte_Plural", resourceCulture);
            }
        }
        
        public static string Filter_Fehlende_Rechte_Singular {
            get {
                return ResourceManager.GetString("Filter_Fehlende_Rechte_Singular", resourceCulture);
            }
        }
        
        /// <summary>
        /// The entry name ends in Ueberschrieft, and the literal has to keep exactly that spelling
        /// to keep matching the .resx.
        /// </summary>
        public static string Filter_GroupBox_Ueberschrieft {
            get {
                return ResourceManager.GetString("Filter_GroupBox_Ueberschrieft", resourceCulture);
            }
        }
        
        public static string Filter_ListView_FilterItems_Column_Name {
            get {
                return ResourceManager.GetString("Filter_ListView_FilterItems_Column_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EmptyMessage keys here and in later groups are separate per list. Changing one
        /// list's empty-state text does not affect the others.
        /// </summary>
        public static string Filter_ListView_FilterItems_EmptyMessage {
            get {
                return ResourceManager.GetString("Filter_ListView_FilterItems_EmptyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three RadioButton keys, Inaktiv, Nicht_Selektierte and Selektierte, are independent
        /// strings. Any mutual exclusion between the buttons belongs to the form, not to these
        /// lookups.
        /// </summary>
        public static string Filter_RadioButton_Inaktiv {
            get {
                return ResourceManager.GetString("Filter_RadioButton_Inaktiv", resourceCulture);
            }
        }
        
        public static string Filter_RadioButton_Nicht_Selektierte {
            get {
                return ResourceManager.GetString("Filter_RadioButton_Nicht_Selektierte", resourceCulture);
            }
        }
        
        public static string Filter_RadioButton_Selektierte {
            get {
                return ResourceManager.GetString("Filter_RadioButton_Selektierte", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are eleven FilterGruppe keys, from Artikel to Retouren, each fetched individually.
        /// Nothing here enumerates them, so adding a group needs a new .resx entry and a new
        /// property, plus whatever code lists the groups.
        /// </summary>
        public static string FilterGruppe_Artikel {
            get {
                return ResourceManager.GetString("FilterGruppe_Artikel", resourceCulture);
            }
        }
        
        public static string FilterGruppe_Bestellung {
            get {
                return ResourceManager.GetString("FilterGruppe_Bestellung", resourceCulture);
            }
        }
        
        public static string FilterGruppe_Einkauf {
            get {
                return ResourceManager.GetString("FilterGruppe_Einkauf", resourceCulture);
            }
        }
        
        public static string FilterGruppe_Kunde {
            get {
                return ResourceManager.GetString("FilterGruppe_Kunde", resourceCulture);
            }
        }
        
        public static string FilterGruppe_Lieferadresse {
            get {
                return ResourceManager.GetString("FilterGruppe_Lieferadresse", resourceCulture);
            }
        }
        
        public static string FilterGruppe_Lieferant {
            get {
                return ResourceManager.GetString("FilterGruppe_Lieferant", resourceCulture);
            }
        }
        
        public static string FilterGruppe_Mahnungen {
            get {
                return ResourceManager.GetString("FilterGruppe_Mahnungen", resourceCulture);
            }
        }
        
        public static string FilterGruppe_Rechnung {
            get {
                return ResourceManager.GetString("FilterGruppe_Rechnung", resourceCulture);
            }
        }
        
        public static string FilterGruppe_Rechnungsadresse {
            get {
                return ResourceManager.GetString("FilterGruppe_Rechnungsadresse", resourceCulture);
            }
        }
        
        public static string FilterGruppe_Rechnungskorrektur {
            get {
                return ResourceManager.GetString("FilterGruppe_Rechnungskorrektur", resourceCulture);
            }
        }
        
        public static string FilterGruppe_Retouren {
            get {
                return ResourceManager.GetString("FilterGruppe_Retouren", resourceCulture);
            }
        }
        
        /// <summary>
        /// InputBox keys come in Ordner and Vorlage variants for Header_Description, Header_Title
        /// and Label_Zusatzinfo, next to shared entries such as Form_Title, Header_Title and the
        /// two footer buttons. A new variant needs its own three keys.
        /// </summary>
        public static string InputBox_Footer_Button_Abbrechen {
            get {
                return ResourceManager.GetString("InputBox_Footer_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string InputBox_Footer_Button_Speichern {
            get {
                return ResourceManager.GetString("InputBox_Footer_Button_Speichern", resourceCulture);
            }
        }
        
        public static string InputBox_Form_Title {
            get {
                return ResourceManager.GetString("InputBox_Form_Title", resourceCulture);
            }
        }
        
        public static string InputBox_Header_Description_Ordner {
            get {
                return ResourceManager.GetString("InputBox_Header_Description_Ordner", resourceCulture);
            }
        }
        
        public static string InputBox_Header_Description_Vorlage {
            get {
                return ResourceManager.GetString("InputBox_Header_Description_Vorlage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header_Dokumentation and Header_Link return whatever text the .resx holds. This class
        /// neither validates nor opens it, and the same holds for the matching keys in
        /// OrdnerAuswahl and VorlagenVerwaltung.
        /// </summary>
        public static string InputBox_Header_Dokumentation {
            get {
                return ResourceManager.GetString("InputBox_Header_Dokumentation", resourceCulture);
            }
        }
        
        public static string InputBox_Header_Link {
            get {
                return ResourceManager.GetString("InputBox_Header_Link", resourceCulture);
            }
        }
        
        public static string InputBox_Header_Title {
            get {
                return ResourceManager.GetString("InputBox_Header_Title", resourceCulture);
            }
        }
        
        public static string InputBox_Header_Title_Ordner {
            get {
                return ResourceManager.GetString("InputBox_Header_Title_Ordner", resourceCulture);
            }
        }
        
        public static string InputBox_Header_Title_Vorlage {
            get {
                return ResourceManager.GetString("InputBox_Header_Title_Vorlage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digits in this key name are part of the name only. No length limit is enforced or
        /// computed anywhere in this class.
        /// </summary>
        public static string InputBox_Label_100_Zeichen {
            get {
                return ResourceManager.GetString("InputBox_Label_100_Zeichen", resourceCulture);
            }
        }
        
        /// <summary>
        /// If this text contains a placeholder for a remaining-characters count, it is filled at
        /// the call site; GetString returns the raw stored text.
        /// </summary>
        public static string InputBox_Label_Verbleibende_Zeichen {
            get {
                return ResourceManager.GetString("InputBox_Label_Verbleibende_Zeichen", resourceCulture);
            }
        }
        
        public static string InputBox_Label_Zusatzinfo_Ordner {
            get {
                return ResourceManager.GetString("InputBox_Label_Zusatzinfo_Ordner", resourceCulture);
            }
        }
        
        public static string InputBox_Label_Zusatzinfo_Vorlage {
            get {
                return ResourceManager.GetString("InputBox_Label_Zusatzinfo_Vorlage", resourceCulture);
            }
        }
        
        /// <summary>
        /// ModulItem_Name is a single entry with no variants.
        /// </summary>
        public static string ModulItem_Name {
            get {
                return ResourceManager.GetString("ModulItem_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three Ordner keys: EigeneVorlagen, FehlerhafteOrdnerzuordnung and StandardVorlagen. Each
        /// returns only display text; folder identity is not derived from these strings here, so
        /// translating them does not rename anything stored.
        /// </summary>
        public static string Ordner_EigeneVorlagen {
            get {
                return ResourceManager.GetString("Ordner_EigeneVorlagen", resourceCulture);
            }
        }
        
        public static string Ordner_FehlerhafteOrdnerzuordnung {
            get {
                return ResourceManager.GetString("Ordner_FehlerhafteOrdnerzuordnung", resourceCulture);
            }
        }
        
        public static string Ordner_StandardVorlagen {
            get {
                return ResourceManager.GetString("Ordner_StandardVorlagen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The OrdnerAuswahl footer has three button keys, Abbrechen, Ok and Verwaltung. They are
        /// separate from the InputBox footer's Abbrechen and Speichern entries.
        /// </summary>
        public static string OrdnerAuswahl_Footer_Button_Abbrechen {
            get {
                return ResourceManager.GetString("OrdnerAuswahl_Footer_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string OrdnerAuswahl_Footer_Button_Ok {
            get {
                return ResourceManager.GetString("OrdnerAuswahl_Footer_Button_Ok", resourceCulture);
            }
        }
        
        public static string OrdnerAuswahl_Footer_Button_Verwaltung {
            get {
                return ResourceManager.GetString("OrdnerAuswahl_Footer_Button_Verwaltung", resourceCulture);
            }
        }
        
        public static string OrdnerAuswahl_Form_Title {
            get {
                return ResourceManager.GetString("OrdnerAuswahl_Form_Title", resourceCulture);
            }
        }
        
        public static string OrdnerAuswahl_Header_Description {
            get {
                return ResourceManager.GetString("OrdnerAuswahl_Header_Description", resourceCulture);
            }
        }
        
        public static string OrdnerAuswahl_Header_Dokumentation {
            get {
                return ResourceManager.GetString("OrdnerAuswahl_Header_Dokumentation", resourceCulture);
            }
        }
        
        public static string OrdnerAuswahl_Header_Link {
            get {
                return ResourceManager.GetString("OrdnerAuswahl_Header_Link", resourceCulture);
            }
        }
        
        public static string OrdnerAuswahl_Header_Title {
            get {
                return ResourceManager.GetString("OrdnerAuswahl_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key starts with Ordnerauswahl and a lowercase a, unlike the OrdnerAuswahl keys
        /// around it. It appears between them because the entries are sorted without regard to
        /// case, but lookup is case-sensitive, so the literal must keep the lowercase a to match.
        /// </summary>
        public static string Ordnerauswahl_ListView_Ordner_Column_Name {
            get {
                return ResourceManager.GetString("Ordnerauswahl_ListView_Ordner_Column_Name", resourceCulture);
            }
        }
        
        public static string OrdnerAuswahl_ListView_Ordner_EmptyMessage {
            get {
                return ResourceManager.GetString("OrdnerAuswahl_ListView_Ordner_EmptyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The StatistikChart and StatistikChartControl keys are two different prefixes, and each
        /// holds one entry.
        /// </summary>
        public static string StatistikChart_Message_Legende_Farbe_Ausblenden {
            get {
                return ResourceManager.GetString("StatistikChart_Message_Legende_Farbe_Ausblenden", resourceCulture);
            }
        }
        
        /// <summary>
        /// If this text is assigned to a FileDialog.Filter, it must consist of description|pattern
        /// pairs separated by vertical bars, for example "PNG|*.png|JPEG|*.jpg". A translation that
        /// breaks that structure makes the assignment throw ArgumentException.
        /// </summary>
        public static string StatistikChartControl_SaveFileDialog_SaveImage_Filter {
            get {
                return ResourceManager.GetString("StatistikChartControl_SaveFileDialog_SaveImage_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        /// The StatistikverwaltungForm entries cover a button, error texts, export and form titles,
        /// labels and status messages. They are read one by one, with no grouping logic here.
        /// </summary>
        public static string StatistikverwaltungForm_Button_AuswertungStarten {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Button_AuswertungStarten", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Error_Daten_Anzeigen {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Error_Daten_Anzeigen", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Error_Daten_Laden {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Error_Daten_Laden", resourceCulture);
            }
        }
        
        /// <summary>
        /// Vorlage_Aktualisieren comes as a message key and a matching _Title key. Of the other
        /// StatistikverwaltungForm errors, Daten_Anzeigen, Daten_Laden and Vorlage_Speichern have
        /// no _Title entry, so any caption for them comes from elsewhere.
        /// </summary>
        public static string StatistikverwaltungForm_Error_Vorlage_Aktualisieren {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Error_Vorlage_Aktualisieren", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Error_Vorlage_Aktualisieren_Title {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Error_Vorlage_Aktualisieren_Title", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Error_Vorlage_Speichern {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Error_Vorlage_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExportData_Row_Gesamt is the export-side total label. It is a separate entry from the
        /// on-screen Ergebnis total keys above.
        /// </summary>
        public static string StatistikverwaltungForm_ExportData_Row_Gesamt {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_ExportData_Row_Gesamt", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Form_Title {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Form_Title", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Label_DetailsAnzeigen {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Label_DetailsAnzeigen", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Label_FehlendeRechte {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Label_FehlendeRechte", resourceCulture);
            }
        }
        
        /// <summary>
        /// Seven Message keys, Auswertung_Laeuft through Zu_Viele_Daten, each fetched on its own.
        /// Any count or value shown inside them would be inserted at the call site.
        /// </summary>
        public static string StatistikverwaltungForm_Message_Auswertung_Laeuft {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Message_Auswertung_Laeuft", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Message_Inhalte_Laden {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Message_Inhalte_Laden", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Message_Keine_Daten_Vorhanden {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Message_Keine_Daten_Vorhanden", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Message_Keine_Einstellungen_Getroffen {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Message_Keine_Einstellungen_Getroffen", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Message_Vorgang_Abgebrochen {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Message_Vorgang_Abgebrochen", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Message_Vorlage_Aktualisiert {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Message_Vorlage_Aktualisiert", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Message_Vorlage_Speichern {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Message_Vorlage_Speichern", resourceCulture);
            }
        }
        
        public static string StatistikverwaltungForm_Message_Zu_Viele_Daten {
            get {
                return ResourceManager.GetString("StatistikverwaltungForm_Message_Zu_Viele_Daten", resourceCulture);
            }
        }
        
        /// <summary>
        /// TitelDataListViewControl has two keys: a default title and an empty-list message.
        /// </summary>
        public static string TitelDataListViewControl_Label_Title_Default {
            get {
                return ResourceManager.GetString("TitelDataListViewControl_Label_Title_Default", resourceCulture);
            }
        }
        
        public static string TitelDataListViewControl_ListView_Ergebnisse_EmptyMessage {
            get {
                return ResourceManager.GetString("TitelDataListViewControl_ListView_Ergebnisse_EmptyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// VorlageMigration has one error entry. Whether its text is a format string is decided by
        /// the .resx content and by the caller.
        /// </summary>
        public static string VorlageMigration_Error_Auswertungstyp_Nicht_Bestimmt {
            get {
                return ResourceManager.GetString("VorlageMigration_Error_Auswertungstyp_Nicht_Bestimmt", resourceCulture);
            }
        }
        
        /// <summary>
        /// VorlagenDetails has two group box captions, EigeneBeschreibung and Informationen.
        /// </summary>
        public static string VorlagenDetails_GroupBox_EigeneBeschreibung {
            get {
                return ResourceManager.GetString("VorlagenDetails_GroupBox_EigeneBeschreibung", resourceCulture);
            }
        }
        
        public static string VorlagenDetails_GroupBox_Informationen {
            get {
                return ResourceManager.GetString("VorlagenDetails_GroupBox_Informationen", resourceCulture);
            }
        }
        
        /// <summary>
        /// VorlagenPicker has three button keys, Anlegen, Speicher and Verwaltung. Speicher must
        /// stay spelled exactly like the .resx entry.
        /// </summary>
        public static string VorlagenPicker_Button_Anlegen {
            get {
                return ResourceManager.GetString("VorlagenPicker_Button_Anlegen", resourceCulture);
            }
        }
        
        public static string VorlagenPicker_Button_Speicher {
            get {
                return ResourceManager.GetString("VorlagenPicker_Button_Speicher", resourceCulture);
            }
        }
        
        public static string VorlagenPicker_Button_Verwaltung {
            get {
                return ResourceManager.GetString("VorlagenPicker_Button_Verwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two VorlagenPicker group box keys and their list empty messages are separate
        /// entries, so each list can show its own empty-state text.
        /// </summary>
        public static string VorlagenPicker_GroupBox_Auswertungmodule {
            get {
                return ResourceManager.GetString("VorlagenPicker_GroupBox_Auswertungmodule", resourceCulture);
            }
        }
        
        public static string VorlagenPicker_GroupBox_Vorlagen {
            get {
                return ResourceManager.GetString("VorlagenPicker_GroupBox_Vorlagen", resourceCulture);
            }
        }
        
        public static string VorlagenPicker_ListView_Auswertungsmodule_EmptyMessage {
            get {
                return ResourceManager.GetString("VorlagenPicker_ListView_Auswertungsmodule_EmptyMessage", resourceCulture);
            }
        }
        
        public static string VorlagenPicker_ListView_Vorlagen_EmptyMessage {
            get {
                return ResourceManager.GetString("VorlagenPicker_ListView_Vorlagen_EmptyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// VorlagenPicker_Zuruecksetzen is separate from DreiDEinstellungen_Button_Zuruecksetzen
        /// above, so the two reset captions are translated independently.
        /// </summary>
        public static string VorlagenPicker_Zuruecksetzen {
            get {
                return ResourceManager.GetString("VorlagenPicker_Zuruecksetzen", resourceCulture);
            }
        }
        
        /// <summary>
        /// VorlagenVerwaltung buttons: four for folders (Loeschen, Neu, Umbenennen, Verschieben)
        /// and five for templates (Duplizieren, Exportieren, Importieren, Loeschen, Verschieben).
        /// Every caption is a separate key.
        /// </summary>
        public static string VorlagenVerwaltung_Button_Ordner_Loeschen {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Button_Ordner_Loeschen", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Button_Ordner_Neu {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Button_Ordner_Neu", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Button_Ordner_Umbenennen {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Button_Ordner_Umbenennen", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Button_Ordner_Verschieben {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Button_Ordner_Verschieben", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Button_Vorlage_Duplizieren {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Button_Vorlage_Duplizieren", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Button_Vorlage_Exportieren {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Button_Vorlage_Exportieren", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Button_Vorlage_Importieren {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Button_Vorlage_Importieren", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Button_Vorlage_Loeschen {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Button_Vorlage_Loeschen", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Button_Vorlage_Verschieben {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Button_Vorlage_Verschieben", resourceCulture);
            }
        }
        
        /// <summary>
        /// Endung_Vorlagenkopie is stored text like any other entry. Any joining of it to a
        /// template name happens at the call site, and the result depends on the Culture in effect
        /// when this property is read.
        /// </summary>
        public static string VorlagenVerwaltung_Endung_Vorlagenkopie {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Endung_Vorlagenkopie", resourceCulture);
            }
        }
        
        /// <summary>
        /// Seven VorlagenVerwaltung errors come as a message and _Title pair: Beschreibung_Updaten,
        /// DupliziereVorlage, MultiExport, NeuerOrdner, RenameOrdner, SingleExport and
        /// Vorlage_Loeschen. Vorlagenimport has no _Title entry. A missing _Title yields null from
        /// its own property and does not fall back to the message text.
        /// </summary>
        public static string VorlagenVerwaltung_Error_Beschreibung_Updaten {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_Beschreibung_Updaten", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_Beschreibung_Updaten_Title {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_Beschreibung_Updaten_Title", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_DupliziereVorlage {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_DupliziereVorlage", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_DupliziereVorlage_Title {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_DupliziereVorlage_Title", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_MultiExport {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_MultiExport", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_MultiExport_Title {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_MultiExport_Title", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_NeuerOrdner {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_NeuerOrdner", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_NeuerOrdner_Title {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_NeuerOrdner_Title", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_RenameOrdner {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_RenameOrdner", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_RenameOrdner_Title {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_RenameOrdner_Title", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_SingleExport {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_SingleExport", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_SingleExport_Title {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_SingleExport_Title", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_Vorlage_Loeschen {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_Vorlage_Loeschen", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_Vorlage_Loeschen_Title {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_Vorlage_Loeschen_Title", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Error_Vorlagenimport {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Error_Vorlagenimport", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains ß. Names are matched exactly, so the literal and the .resx entry must
        /// both keep ß rather than ss.
        /// </summary>
        public static string VorlagenVerwaltung_Footer_Button_Schließen {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Footer_Button_Schließen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Form_Title, the two GroupBox captions and the four Header keys are each one entry.
        /// Header_Description and Header_Title here are separate from the InputBox and
        /// OrdnerAuswahl headers.
        /// </summary>
        public static string VorlagenVerwaltung_Form_Title {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Form_Title", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_GroupBox_Ordner {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_GroupBox_Ordner", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_GroupBox_Vorlagen {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_GroupBox_Vorlagen", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Header_Description {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Header_Description", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Header_Dokumentation {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Header_Dokumentation", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Header_Link {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Header_Link", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Header_Title {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// If this label's text includes a count of remaining characters, the count is filled in at
        /// the call site. This property returns only the stored template.
        /// </summary>
        public static string VorlagenVerwaltung_Label_EigeneBeschreibung_Zeichen_Verbleiben {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Label_EigeneBeschreibung_Zeichen_Verbleiben", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Label_Statistikvorlagenverwaltung {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Label_Statistikvorlagenverwaltung", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_ListView_Ordner_EmptyMessage {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_ListView_Ordner_EmptyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// These two keys begin with Vorlagenverwaltung and a lowercase v, unlike the
        /// VorlagenVerwaltung keys around them. They sort among them because ordering ignores case,
        /// but lookup does not, so the literals must keep the lowercase v.
        /// </summary>
        public static string Vorlagenverwaltung_ListView_Vorlagen_Column_Auswertungsformel {
            get {
                return ResourceManager.GetString("Vorlagenverwaltung_ListView_Vorlagen_Column_Auswertungsformel", resourceCulture);
            }
        }
        
        public static string Vorlagenverwaltung_ListView_Vorlagen_Column_Name {
            get {
                return ResourceManager.GetString("Vorlagenverwaltung_ListView_Vorlagen_Column_Name", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_ListView_Vorlagen_EmptyMessage {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_ListView_Vorlagen_EmptyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ordner_Loeschen and Ordner_Nicht_Vorhanden are plain message entries. Confirmation or
        /// error handling around them is done by the caller.
        /// </summary>
        public static string VorlagenVerwaltung_Message_Ordner_Loeschen {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Message_Ordner_Loeschen", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Message_Ordner_Nicht_Vorhanden {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Message_Ordner_Nicht_Vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        /// Loeschen_Plural and Loeschen_Singular are separate keys, chosen by the caller, as with
        /// the Filter_Fehlende_Rechte pair. Loeschen_VerwendungMobile is a third, independent entry
        /// between them in sort order.
        /// </summary>
        public static string VorlagenVerwaltung_Message_Vorlage_Loeschen_Plural {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Message_Vorlage_Loeschen_Plural", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Message_Vorlage_Loeschen_VerwendungMobile {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Message_Vorlage_Loeschen_VerwendungMobile", resourceCulture);
            }
        }
        
        public static string VorlagenVerwaltung_Message_Vorlage_Loeschen_Singular {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Message_Vorlage_Loeschen_Singular", resourceCulture);
            }
        }
        
        /// <summary>
        /// Wurzelknoten_Verschieben is a single message entry. Any rule against moving a root node
        /// lives in the calling code, not here.
        /// </summary>
        public static string VorlagenVerwaltung_Message_Wurzelknoten_Verschieben {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Message_Wurzelknoten_Verschieben", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps OpenFielDialog exactly as stored. If the text feeds a FileDialog.Filter,
        /// the same description|pattern rule applies as for the SaveFileDialog key below, and a
        /// malformed translation throws ArgumentException when assigned.
        /// </summary>
        public static string VorlagenVerwaltung_OpenFielDialog_Filter {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_OpenFielDialog_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        /// Question_Aenderungen_Speichern is only the prompt text. Which buttons are offered and
        /// what each answer does are decided where the prompt is shown.
        /// </summary>
        public static string VorlagenVerwaltung_Question_Aenderungen_Speichern {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_Question_Aenderungen_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        /// For a FileDialog.Filter the text needs an even number of |-separated parts, such as
        /// "Vorlage|*.xml". Its patterns set which files the dialog lists; the dialog does not read
        /// the file content.
        /// </summary>
        public static string VorlagenVerwaltung_SaveFileDialog_Filter {
            get {
                return ResourceManager.GetString("VorlagenVerwaltung_SaveFileDialog_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Zeitraum keys, Bis, Letzten and Von, are the last entries in the
        /// case-insensitive sort order. Any sentence built from them is put together by the caller.
        /// </summary>
        public static string Zeitraum_Label_Bis {
            get {
                return ResourceManager.GetString("Zeitraum_Label_Bis", resourceCulture);
            }
        }
        
        public static string Zeitraum_Label_Letzten {
            get {
                return ResourceManager.GetString("Zeitraum_Label_Letzten", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every property here, this returns null if the entry is missing at every culture
        /// level, and throws MissingManifestResourceException only when the embedded resources
        /// themselves cannot be found.
        /// </summary>
        public static string Zeitraum_Label_Von {
            get {
                return ResourceManager.GetString("Zeitraum_Label_Von", resourceCulture);
            }
        }
    }
}
