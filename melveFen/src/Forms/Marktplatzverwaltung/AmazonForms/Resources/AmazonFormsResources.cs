/*
 * Exposes localized display strings as static read-only properties. Each getter passes its own key
 * and the optional override culture to one shared ResourceManager. That manager is built on first
 * use from the embedded resource set under a fixed base name in this class's assembly, then reused
 * for every later lookup. A culture set through Culture applies to all properties on all threads
 * until it is changed; while it is null, each lookup follows the calling thread's
 * CurrentUICulture. The properties hold no state of their own, so they can be read in any order.
 */
namespace melveFen.Forms.Marktplatzverwaltung.AmazonForms.Resources {
    /// <summary>
    /// Static-only accessor class; everything goes through the two static fields below, so no
    /// instance state exists. DebuggerNonUserCode makes the debugger step over these getters when
    /// Just My Code is on, so breakpoints inside them are skipped in that mode.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AmazonFormsResources {
        /// <summary>
        /// Lazily created manager shared by every property; it stays null until ResourceManager is
        /// first read and is never reset after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture override for all lookups; null means each GetString call uses the calling
        /// thread's CurrentUICulture, so different threads can get different languages while this
        /// stays null.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Internal so code outside the assembly cannot create instances; every member is static,
        /// so an instance would carry nothing.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AmazonFormsResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Creates the manager only on first access, so merely loading the type never touches
            // the resources.
            get {
                // ReferenceEquals makes this a pure reference test, with no operator overload in
                // play; on the first read it is true and a manager is built, on every later read
                // it is false and the cached one is returned.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name is a literal, not taken from the type, so renaming the
                    // namespace or class leaves it as is; it must still equal the embedded
                    // resource name, or the first lookup throws MissingManifestResourceException.
                    // Passing this class's assembly makes that assembly the source of neutral
                    // strings and the anchor for finding culture-specific satellite assemblies.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Marktplatzverwaltung.AmazonForms.Resources.AmazonFormsResources", typeof(AmazonFormsResources).Assembly);
                    // Assigned through a local so the field only ever holds a fully constructed
                    // manager. If two threads arrive here together, each builds its own and the
                    // later assignment stays; both point at the same base name and assembly, so
                    // lookups give the same strings.
                    resourceMan = temp;
                }
                // Every property calls this getter, so all of them share one manager and its cache
                // of loaded resource sets.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Returns null until a caller assigns a culture; null is a valid value and means the
            // thread's UI culture is used.
            get {
                return resourceCulture;
            }
            // Because the field is static rather than per-thread, setting this changes the
            // language for every thread at once, unlike CurrentUICulture, which only affects one
            // thread.
            set {
                // Takes effect on the next property read; strings already handed out and stored in
                // controls keep their old text until they are read again.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each property works the same way: a read-only getter that looks up its key on every
        /// call, so the result follows the current value of Culture.
        /// </summary>
        public static string AmazonAngeboteDetails_Button_Abbrechen {
            get {
                // The key is a string literal, not nameof, so renaming the property leaves the key
                // alone, and renaming the key alone makes the getter return null. Lookup is
                // case-sensitive unless IgnoreCase is set on the public ResourceManager, so the
                // literal must match the stored name exactly, character for character.
                return ResourceManager.GetString("AmazonAngeboteDetails_Button_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up separately from the other button keys; no text is shared or derived between
        /// them here.
        /// </summary>
        public static string AmazonAngeboteDetails_Button_Angebot_Aufrufen {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Button_Angebot_Aufrufen", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Button_Logbuch_APA {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Button_Logbuch_APA", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Button_Preisentwicklung {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Button_Preisentwicklung", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Button_Speichern {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Button_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        /// A long key is just as exact as a short one: one changed underscore or letter gives a
        /// different name and a null result.
        /// </summary>
        public static string AmazonAngeboteDetails_Button_Unter_Weiteren_ASIN_Listen {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Button_Unter_Weiteren_ASIN_Listen", resourceCulture);
            }
        }
        
        /// <summary>
        /// When no set along the culture chain contains the key, GetString returns null instead of
        /// throwing, so a misspelled key shows up as a null or empty caption, not an exception.
        /// </summary>
        public static string AmazonAngeboteDetails_CheckBox_0_2_Tage {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_0_2_Tage", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_14_Tage_Oder_Mehr {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_14_Tage_Oder_Mehr", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_3_7_Tage {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_3_7_Tage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Worked fallback: with Culture null and a thread UI culture of de-CH, the manager looks
        /// in the de-CH set, then de, then the neutral set in the main assembly, and returns the
        /// first match. With Culture set to InvariantCulture, only the neutral set is used.
        /// </summary>
        public static string AmazonAngeboteDetails_CheckBox_69_Prozent_Und_Weniger {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_69_Prozent_Und_Weniger", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_70_79_Prozent {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_70_79_Prozent", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_8_13_Tage {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_8_13_Tage", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_80_89_Prozent {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_80_89_Prozent", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_90_94_Prozent {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_90_94_Prozent", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_95_97_Prozent {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_95_97_Prozent", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_98_100_Prozent {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_98_100_Prozent", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the stored value under this key is not a string, GetString throws
        /// InvalidOperationException instead of returning null, so a value of another type breaks
        /// every read of this property.
        /// </summary>
        public static string AmazonAngeboteDetails_CheckBox_Automatische_Preisanpassung {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_Automatische_Preisanpassung", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_B2B_Preise_Senden {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_B2B_Preise_Senden", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next one differ only by a suffix; each is looked up on its own, so one
        /// can exist while the other returns null.
        /// </summary>
        public static string AmazonAngeboteDetails_CheckBox_B2B_Preise_Senden_Nicht_Festgelegt {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_B2B_Preise_Senden_Nicht_Festgelegt", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_B2B_Preise_Senden_Nicht_Festgelegt_Oder_Preis {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_B2B_Preise_Senden_Nicht_Festgelegt_Oder_Preis", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_Neuer_Verkaeufer {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_Neuer_Verkaeufer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Repeated reads are cheap after the first one for a given culture, because the manager
        /// keeps the resource set it has already loaded and only resolves the key.
        /// </summary>
        public static string AmazonAngeboteDetails_CheckBox_Sonderpreis_Aktivieren {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_Sonderpreis_Aktivieren", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_CheckBox_Verfuegbarkeitsdatum_Aktiv {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_CheckBox_Verfuegbarkeitsdatum_Aktiv", resourceCulture);
            }
        }
        
        /// <summary>
        /// Combo box item texts read once when a list is filled stay as they were; after Culture
        /// changes, the items must be read again to show the new language.
        /// </summary>
        public static string AmazonAngeboteDetails_ComboBoxItem_Gesamter_Zeitraum {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_ComboBoxItem_Gesamter_Zeitraum", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each period key is a separate entry; nothing here computes the text from the number in
        /// the name.
        /// </summary>
        public static string AmazonAngeboteDetails_ComboBoxItem_Letzten_30_Tage {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_ComboBoxItem_Letzten_30_Tage", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_ComboBoxItem_Letzten_365_Tage {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_ComboBoxItem_Letzten_365_Tage", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_ComboBoxItem_Letzten_7_Tage {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_ComboBoxItem_Letzten_7_Tage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because Culture is process-wide, a form opened on a worker thread gets the same language
        /// as the UI thread once an override is set; while it is null, the worker thread's own UI
        /// culture decides.
        /// </summary>
        public static string AmazonAngeboteDetails_Form_Text {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Form_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Any code with access to the public ResourceManager can set IgnoreCase on it, and that
        /// changes key matching for this and every other property, because they all share one
        /// instance.
        /// </summary>
        public static string AmazonAngeboteDetails_GroupBox_Angebot_Folgende_Regeln {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_Angebot_Folgende_Regeln", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_Angebotsdetails {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_Angebotsdetails", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_Angebotsinformationen_Allgemein {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_Angebotsinformationen_Allgemein", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_FBA_Bestandsinformationen {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_FBA_Bestandsinformationen", resourceCulture);
            }
        }
        
        /// <summary>
        /// A separate key from the plain group box title above, so the two captions can differ per
        /// culture without any check in this class.
        /// </summary>
        public static string AmazonAngeboteDetails_GroupBox_FBA_Bestandsinformationen_Kein_FBA_Angebot {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_FBA_Bestandsinformationen_Kein_FBA_Angebot", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_FBA_Informationen {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_FBA_Informationen", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_Guenstigster_Verkaeufer {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_Guenstigster_Verkaeufer", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns whatever the resolved set holds for this key; no formatting or substitution
        /// happens in this class.
        /// </summary>
        public static string AmazonAngeboteDetails_GroupBox_CYLATRO_Repricer {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_CYLATRO_Repricer", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_Lagerbestand {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_Lagerbestand", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_Letzte_Verkaeufe {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_Letzte_Verkaeufe", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_Preis_Versand {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_Preis_Versand", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_Sonderpreis_Fuer_Zeitraum {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_Sonderpreis_Fuer_Zeitraum", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_Verfuegbarkeitsdatum {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_Verfuegbarkeitsdatum", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_Versand {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_Versand", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_GroupBox_Zustandstext {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_GroupBox_Zustandstext", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header description and header-plus-form-title come from two independent keys, so
        /// changing one entry does not affect the other.
        /// </summary>
        public static string AmazonAngeboteDetails_Header_Description {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Header_Description", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Header_Und_Form_Text {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Header_Und_Form_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the embedded set for the neutral culture cannot be found at all, this first label
        /// lookup, like any other, throws MissingManifestResourceException instead of returning
        /// null.
        /// </summary>
        public static string AmazonAngeboteDetails_Label_Account {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Account", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Aktiv_Seit {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Aktiv_Seit", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Amazon_SKU {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Amazon_SKU", resourceCulture);
            }
        }
        
        /// <summary>
        /// Short keys follow the same exact, case-sensitive match; with IgnoreCase off, a stored
        /// name in different letter case gives null.
        /// </summary>
        public static string AmazonAngeboteDetails_Label_ASIN {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_ASIN", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Auf_Lager {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Auf_Lager", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Bearbeitungszeit_In_Tagen {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Bearbeitungszeit_In_Tagen", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Bestand_Amazon {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Bestand_Amazon", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Bis {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Bis", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Datum {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Datum", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_EAN {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_EAN", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Eigener_Bestand {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Eigener_Bestand", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Exklusiv_Inlandversand {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Exklusiv_Inlandversand", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_FBA_FNSKU {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_FBA_FNSKU", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_FBA_Gesamt {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_FBA_Gesamt", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Gesamtbestand {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Gesamtbestand", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Gewicht {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Gewicht", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three inbound-status labels are three keys; nothing here orders or groups them, and
        /// callers place them on screen.
        /// </summary>
        public static string AmazonAngeboteDetails_Label_Inbound_Receiving {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Inbound_Receiving", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Inbound_Shipped {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Inbound_Shipped", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Inbound_Working {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Inbound_Working", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Info {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Info", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Kein_Exklusiver_Versand {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Kein_Exklusiver_Versand", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Keine_Berechtigung {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Keine_Berechtigung", resourceCulture);
            }
        }
        
        /// <summary>
        /// Placeholder texts like this come from the resources like any label, so they follow the
        /// same culture fallback and can be null if the key is missing.
        /// </summary>
        public static string AmazonAngeboteDetails_Label_Keine_Daten_Vorhanden {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Keine_Daten_Vorhanden", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Konkurrenzprodukte_Mit_Folgenden_Lieferzeiten {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Konkurrenzprodukte_Mit_Folgenden_Lieferzeiten", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Marktplatz {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Marktplatz", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Max_Bestand_Neu {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Max_Bestand_Neu", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Maximalpreis {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Maximalpreis", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_MFN_AFN {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_MFN_AFN", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Mindestpreis {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Mindestpreis", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Name {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Name", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Name_Wawi {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Name_Wawi", resourceCulture);
            }
        }
        
        /// <summary>
        /// Several price-related keys start with the same stem but resolve independently; reading
        /// one never reads the others.
        /// </summary>
        public static string AmazonAngeboteDetails_Label_Preis {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Preis", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Preis_Amazon {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Preis_Amazon", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Preis_Default {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Preis_Default", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Preis_Neu {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Preis_Neu", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned string is raw: if the stored text contains composite-format placeholders,
        /// filling them is left to the caller, since this getter only returns the text.
        /// </summary>
        public static string AmazonAngeboteDetails_Label_Preis_Value {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Preis_Value", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Preisabstand {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Preisabstand", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Preisabstand_FBA {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Preisabstand_FBA", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Puffer {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Puffer", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Reserviert {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Reserviert", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Sonderpreis {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Sonderpreis", resourceCulture);
            }
        }
        
        /// <summary>
        /// A culture that lacks this key in its own set still gets the text of a parent or the
        /// neutral set, so a partly translated culture shows mixed languages, not nulls.
        /// </summary>
        public static string AmazonAngeboteDetails_Label_Sonderpreis_Waehrung {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Sonderpreis_Waehrung", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Std_VK_Brutto {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Std_VK_Brutto", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Steuercode_VCS {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Steuercode_VCS", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Unverkaeuflich {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Unverkaeuflich", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_UVP {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_UVP", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Verfuegbar {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Verfuegbar", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Verkaeufer_Mit_Folgendem_Rating {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Verkaeufer_Mit_Folgendem_Rating", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Versand_Neu {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Versand_Neu", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Versand_Preis {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Versand_Preis", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each call resolves the key again against the current Culture, so reading it twice around
        /// a culture change can give two different strings.
        /// </summary>
        public static string AmazonAngeboteDetails_Label_Versand_Wird_Geloescht {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Versand_Wird_Geloescht", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Versandgruppe {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Versandgruppe", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Versandkosten {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Versandkosten", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Volumen_In_Kubik_CM {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Volumen_In_Kubik_CM", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Von {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Von", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_Label_Zulauf {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Label_Zulauf", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal is matched exactly as written, spelling included; a property and its key
        /// must be kept identical for this getter to find its entry.
        /// </summary>
        public static string AmazonAngeboteDetails_Lable_Durchschnitt_EK_Netto {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_Lable_Durchschnitt_EK_Netto", resourceCulture);
            }
        }
        
        /// <summary>
        /// List view column headers set once when columns are created do not follow a later culture
        /// change until they are read and assigned again.
        /// </summary>
        public static string AmazonAngeboteDetails_ListViewHeader_Anzahl {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_ListViewHeader_Anzahl", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_ListViewHeader_Artikelname {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_ListViewHeader_Artikelname", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_ListViewHeader_Einzelpreis {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_ListViewHeader_Einzelpreis", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_ListViewHeader_Gesamtsumme {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_ListViewHeader_Gesamtsumme", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_ListViewHeader_Kaeufername {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_ListViewHeader_Kaeufername", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_ListViewHeader_Kaufdatum {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_ListViewHeader_Kaufdatum", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_ListViewHeader_Verkaufskanal {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_ListViewHeader_Verkaufskanal", resourceCulture);
            }
        }
        
        /// <summary>
        /// Message box texts are fetched through the same manager as the captions, so one Culture
        /// override switches dialogs and labels together.
        /// </summary>
        public static string AmazonAngeboteDetails_MessageBox_Allgemeine_Information {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Allgemeine_Information", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Amazon_Wawi_Sonderpreise_Aktiv {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Amazon_Wawi_Sonderpreise_Aktiv", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Angebot_Auf_Weiteren_Europaeischen_Maerkten {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Angebot_Auf_Weiteren_Europaeischen_Maerkten", resourceCulture);
            }
        }
        
        /// <summary>
        /// Validation message keys are plain lookups; the comparison or check that decides when to
        /// show them is done by the caller, not here.
        /// </summary>
        public static string AmazonAngeboteDetails_MessageBox_APA_Maximalpreis_Kleiner_0 {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_APA_Maximalpreis_Kleiner_0", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_APA_Maximalpreis_Kleiner_Mindestpreis {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_APA_Maximalpreis_Kleiner_Mindestpreis", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_APA_Maximalpreis_Ungueltig {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_APA_Maximalpreis_Ungueltig", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_APA_Mindestpreis_Kleiner_0 {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_APA_Mindestpreis_Kleiner_0", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_APA_Mindestpreis_Ungueltig {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_APA_Mindestpreis_Ungueltig", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Keine_ASIN_Hinterlegt {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Keine_ASIN_Hinterlegt", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Max_Bestand_Darf_Nicht_Negativ_Sein {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Max_Bestand_Darf_Nicht_Negativ_Sein", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_MFNAFN_Weltweit_Aktiv {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_MFNAFN_Weltweit_Aktiv", resourceCulture);
            }
        }
        
        /// <summary>
        /// The base key and its _Aendern variant are two independent entries; either may be
        /// missing, giving null only for that one.
        /// </summary>
        public static string AmazonAngeboteDetails_MessageBox_MFNAFN_Weltweit_Aktiv_Aendern {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_MFNAFN_Weltweit_Aktiv_Aendern", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Preis_Neu_Gueltige_Zahl_Eingeben {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Preis_Neu_Gueltige_Zahl_Eingeben", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Senden_Von_Lagerbestaenden_Ausgeschaltet {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Senden_Von_Lagerbestaenden_Ausgeschaltet", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Sonderpreis_BitteDatumAendern {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Sonderpreis_BitteDatumAendern", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Sonderpreis_BitteSonderpreisAendern {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Sonderpreis_BitteSonderpreisAendern", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and its _Aendern partner are separate lookups, so their texts can differ per
        /// culture and nothing here ties them together.
        /// </summary>
        public static string AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_MinimumEinTagLaufzeit {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_MinimumEinTagLaufzeit", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_MinimumEinTagLaufzeit_Aendern {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_MinimumEinTagLaufzeit_Aendern", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_Vergangenheit {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_Vergangenheit", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_Vergangenheit_Aendern {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Sonderpreis_Enddatum_Vergangenheit_Aendern", resourceCulture);
            }
        }
        
        /// <summary>
        /// No date logic lives here; the getter only returns the text stored under this name for
        /// the resolved culture.
        /// </summary>
        public static string AmazonAngeboteDetails_MessageBox_Sonderpreis_EnddatumVorStartdatum {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Sonderpreis_EnddatumVorStartdatum", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Sonderpreis_Leer {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Sonderpreis_Leer", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Sonderpreis_Leer_Error {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Sonderpreis_Leer_Error", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Sonderpreis_NichtMoeglich {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Sonderpreis_NichtMoeglich", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Sonderpreis_Start_Enddatum_Vergeben {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Sonderpreis_Start_Enddatum_Vergeben", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Verfuegbarkeitsdatum_In_Vergangenheit {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Verfuegbarkeitsdatum_In_Vergangenheit", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Versand_Gueltige_Zahl_Eingeben {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Versand_Gueltige_Zahl_Eingeben", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numeric-input validation keys in this group all resolve through the same culture
        /// chain, so a missing translation falls back the same way for each.
        /// </summary>
        public static string AmazonAngeboteDetails_MessageBox_Zahl_Max_Bestand_Ungueltig {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Zahl_Max_Bestand_Ungueltig", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Zahl_Preisabstand_Ungueltig {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Zahl_Preisabstand_Ungueltig", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Zahl_PreisabstandFBA_Ungueltig {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Zahl_PreisabstandFBA_Ungueltig", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_MessageBox_Zahl_Sonderpreis_Ungueltig {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_MessageBox_Zahl_Sonderpreis_Ungueltig", resourceCulture);
            }
        }
        
        /// <summary>
        /// Radio button captions are read through the same shared manager; the two choices are two
        /// keys with no link between them in this class.
        /// </summary>
        public static string AmazonAngeboteDetails_RadioButton_Eigene_Einstellungen_Festlegen {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_RadioButton_Eigene_Einstellungen_Festlegen", resourceCulture);
            }
        }
        
        public static string AmazonAngeboteDetails_RadioButton_Globale_Einstellungen_Nutzen {
            get {
                return ResourceManager.GetString("AmazonAngeboteDetails_RadioButton_Globale_Einstellungen_Nutzen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys with this second prefix live in the same embedded set as the details keys, so one
        /// base name and one manager serve both prefixes.
        /// </summary>
        public static string AmazonAngebotePreisentwicklung_Button_Schliessen {
            get {
                return ResourceManager.GetString("AmazonAngebotePreisentwicklung_Button_Schliessen", resourceCulture);
            }
        }
        
        public static string AmazonAngebotePreisentwicklung_GroupBox_Preisentwicklung {
            get {
                return ResourceManager.GetString("AmazonAngebotePreisentwicklung_GroupBox_Preisentwicklung", resourceCulture);
            }
        }
        
        public static string AmazonAngebotePreisentwicklung_Header_Description {
            get {
                return ResourceManager.GetString("AmazonAngebotePreisentwicklung_Header_Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// Help text is returned as stored, line breaks included; any wrapping or layout is up to
        /// the caller.
        /// </summary>
        public static string AmazonAngebotePreisentwicklung_Header_HelpText {
            get {
                return ResourceManager.GetString("AmazonAngebotePreisentwicklung_Header_HelpText", resourceCulture);
            }
        }
        
        public static string AmazonAngebotePreisentwicklung_Header_Preisentwicklung_Von {
            get {
                return ResourceManager.GetString("AmazonAngebotePreisentwicklung_Header_Preisentwicklung_Von", resourceCulture);
            }
        }
        
        public static string AmazonAngebotePreisentwicklung_Header_Und_Form_Text {
            get {
                return ResourceManager.GetString("AmazonAngebotePreisentwicklung_Header_Und_Form_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the import group's keys; the prefix is part of the key, so a cancel text with
        /// another prefix is a different entry even if the words match.
        /// </summary>
        public static string AmazonAngebotExArtikelImport_Button_Abbrechen {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_Button_Import {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_Button_Import", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_CheckBox_Artikel_Mit_Seriennummer {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_CheckBox_Artikel_Mit_Seriennummer", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_CheckBox_Charge {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_CheckBox_Charge", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each import option caption is looked up on its own; the order of reads has no effect on
        /// the results.
        /// </summary>
        public static string AmazonAngebotExArtikelImport_CheckBox_Lagerbestand_Aus_Amazon_Uebernehmen {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_CheckBox_Lagerbestand_Aus_Amazon_Uebernehmen", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_CheckBox_Lagerbestand_In_Angegebenes_Lager {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_CheckBox_Lagerbestand_In_Angegebenes_Lager", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_CheckBox_Lagerbestand_Mit_Variationen {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_CheckBox_Lagerbestand_Mit_Variationen", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_CheckBox_Mindesthaltbarkeitsdatum {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_CheckBox_Mindesthaltbarkeitsdatum", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_CheckBox_Mit_Lagerbestand_Arbeiten {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_CheckBox_Mit_Lagerbestand_Arbeiten", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_CheckBox_Seriennummer_Verfolgen {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_CheckBox_Seriennummer_Verfolgen", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_CheckBox_Stueckzahl_Teilbar {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_CheckBox_Stueckzahl_Teilbar", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_Form_Text {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_Form_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two form title keys exist for this group; the caller picks which property to read, and
        /// both use the same Culture.
        /// </summary>
        public static string AmazonAngebotExArtikelImport_Form_Text_Amazon {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_Form_Text_Amazon", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_GroupBox_Import_Optionen {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_GroupBox_Import_Optionen", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_GroupBox_Kategorie_Fuer_Den_Import {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_GroupBox_Kategorie_Fuer_Den_Import", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_Label_Steuerklasse {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_Label_Steuerklasse", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_Label_Warengruppe {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_Label_Warengruppe", resourceCulture);
            }
        }
        
        /// <summary>
        /// Warning texts for missing choices are plain lookups like every other member; what
        /// triggers them is outside this class.
        /// </summary>
        public static string AmazonAngebotExArtikelImport_MessageBox_Kategorie_Auswaehlen {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_MessageBox_Kategorie_Auswaehlen", resourceCulture);
            }
        }
        
        public static string AmazonAngebotExArtikelImport_MessageBox_Warenlager_Auswaehlen {
            get {
                return ResourceManager.GetString("AmazonAngebotExArtikelImport_MessageBox_Warenlager_Auswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Uses a third key prefix but still goes through the same shared manager and Culture, so
        /// it follows the same fallback and null-on-missing rules as all other members.
        /// </summary>
        public static string AmazonAngebotNeu_Artikel_Kein_Id_Hinterlegt_Logeintrag {
            get {
                return ResourceManager.GetString("AmazonAngebotNeu_Artikel_Kein_Id_Hinterlegt_Logeintrag", resourceCulture);
            }
        }
    }
}
