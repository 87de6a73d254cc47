namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ArtikeldetailsTabSonstiges {
        
        /// <summary>
        /// Created on first access to ResourceManager and then reused for every lookup, so the
        /// embedded resources are opened only once per AppDomain.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null unless Culture is set. With null, each lookup uses the calling thread's
        /// CurrentUICulture, so different threads can get different languages.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty because every member is static. The attribute
        /// stops the analyzer from reporting it as never called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ArtikeldetailsTabSonstiges() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Any change made here by hand is lost the next time the class is generated from the
            // .resx file. Change the .resx file instead.
            get {
                // This check has no lock. Two threads that both see null each create a manager,
                // and the later assignment replaces the earlier one. Both managers read the same
                // embedded resources.
                if (object.Equals(null, resourceMan)) {
                    // The base name must match the manifest name of the embedded .resources file,
                    // which is built from the default namespace, the folder path and the file
                    // name. If the folder or namespace is renamed without updating this string,
                    // the failure only appears at the first GetString call, as
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.Resource" +
                            "s.ArtikeldetailsTabSonstiges", typeof(ArtikeldetailsTabSonstiges).Assembly);
                    // Assigned only after construction finishes, so another thread never reads a
                    // half-built manager through this field.
                    resourceMan = temp;
                }
                // Reads the field again instead of returning temp. This gives the same result,
                // because the field is never set back to null.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Exposes the override that every property below passes to GetString.
            get {
                return resourceCulture;
            }
            // Setting this changes the language for all later lookups through this class, on every
            // thread. Assigning null returns to the per-thread CurrentUICulture. Strings already
            // read are not updated.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen ähnelt.
        /// </summary>
        public static string Gruppe_CrossSellingArtikel_Button_Entfernen {
            get {
                // Every accessor reads the manager on each call and returns no cached string. A
                // change to Culture therefore affects the next read. A key missing from the
                // neutral resources and from every satellite makes GetString return null, not
                // throw.
                return ResourceManager.GetString("Gruppe_CrossSellingArtikel_Button_Entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string Gruppe_CrossSellingArtikel_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("Gruppe_CrossSellingArtikel_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cross-Selling (Artikel) ähnelt.
        /// </summary>
        public static string Gruppe_CrossSellingArtikel_Gruppenheader {
            get {
                return ResourceManager.GetString("Gruppe_CrossSellingArtikel_Gruppenheader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel hinzufügen, um Cross-Selling einzurichten ähnelt.
        /// </summary>
        public static string Gruppe_CrossSellingArtikel_Gruppenheader_WennGruppeSelektiert {
            get {
                // A separate key from Gruppe_CrossSellingArtikel_Gruppenheader, so the header text
                // can change depending on whether a group is selected.
                return ResourceManager.GetString("Gruppe_CrossSellingArtikel_Gruppenheader_WennGruppeSelektiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Cross-Selling Gruppe selektiert ähnelt.
        /// </summary>
        public static string Gruppe_CrossSellingArtikel_Tabelle_Wasserzeichen_KeineGruppeSelektiert {
            get {
                // This key and the WennLeer key below are two different empty-table texts: one for
                // when no group is selected and one for when a selected group has no articles.
                return ResourceManager.GetString("Gruppe_CrossSellingArtikel_Tabelle_Wasserzeichen_KeineGruppeSelektiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Artikel angelegt ähnelt.
        /// </summary>
        public static string Gruppe_CrossSellingArtikel_Tabelle_Wasserzeichen_WennLeer {
            // Key names are matched exactly, with case sensitivity, because IgnoreCase is never
            // enabled on this manager. Renaming a key in the .resx without regenerating makes the
            // accessor return null.
            get {
                return ResourceManager.GetString("Gruppe_CrossSellingArtikel_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelname ähnelt.
        /// </summary>
        public static string Sonstiges_CrossSellingArtikel_Tabelle_Artikelname {
            get {
                return ResourceManager.GetString("Sonstiges_CrossSellingArtikel_Tabelle_Artikelname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelnummer ähnelt.
        /// </summary>
        public static string Sonstiges_CrossSellingArtikel_Tabelle_Artikelnummer {
            get {
                return ResourceManager.GetString("Sonstiges_CrossSellingArtikel_Tabelle_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie die Cross-Selling Gruppen aus, welche diesem Artikel zugeordnet werden soll ähnelt.
        /// </summary>
        public static string Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Header_Beschreibung {
            get {
                return ResourceManager.GetString("Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Header_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weitere Informationen zum Anlegen und Bearbeiten von Cross-Selling-Gruppen: Wawi-Modul „Artikel &gt; Cross-Selling&quot; ähnelt.
        /// </summary>
        public static string Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Header_Doku {
            // The neutral text contains typographic quote characters. Translations must keep any
            // markup that the consuming control expects.
            get {
                return ResourceManager.GetString("Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Header_Doku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppenzuordnung bearbeiten ähnelt.
        /// </summary>
        public static string Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Header_Titel {
            get {
                return ResourceManager.GetString("Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Header_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Cross-Selling Gruppen angelegt ähnelt.
        /// </summary>
        public static string Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie die Cross-Selling Gruppen ähnelt.
        /// </summary>
        public static string Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Titel {
            get {
                return ResourceManager.GetString("Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string Sonstiges_CrossSellingGruppen_Tabelle_Beschreibung {
            get {
                return ResourceManager.GetString("Sonstiges_CrossSellingGruppen_Tabelle_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string Sonstiges_CrossSellingGruppen_Tabelle_Name {
            get {
                return ResourceManager.GetString("Sonstiges_CrossSellingGruppen_Tabelle_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einheiten ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Button_Einheiten {
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_Button_Einheiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Button_Entfernen {
            // Three Entfernen keys and three Hinzufuegen keys with the same neutral text exist,
            // one for each group. This lets each button be translated separately without affecting
            // the others.
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_Button_Entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gebinde ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Gruppenheader {
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_Gruppenheader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugen Sie bitte erst vollständige Artikelstammdaten, bevor Sie neue Datensätze hinzufügen ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Messagebox_UnvollstaendigeDaten {
            // This key and Sonstiges_Gebinde_UnvollstaendigeDaten have the same neutral text but
            // separate keys. Changing one in the .resx does not change the other.
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_Messagebox_UnvollstaendigeDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Tabelle_Anzahl {
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_Tabelle_Anzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EAN ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Tabelle_EAN {
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_Tabelle_EAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Tabelle_Name {
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_Tabelle_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die -- ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Tabelle_Name_DefaultValue {
            // Placeholder shown in the name column when a packaging unit has no name of its own.
            // Because it comes from resources, it can differ between cultures.
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_Tabelle_Name_DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UPC ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Tabelle_UPC {
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_Tabelle_UPC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Einheiten im Einheitensystem vorhanden ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Tabelle_Wasserzeichen_WennKeineEinheitenImSystem {
            get {
                // Shown instead of the generic empty text when the unit system has no units at
                // all, so that no packaging unit could be created.
                return ResourceManager.GetString("Sonstiges_Gebinde_Tabelle_Wasserzeichen_WennKeineEinheitenImSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Gebinde angelegt ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_Tabelle_Wasserzeichen_WennLeer {
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_Tabelle_Wasserzeichen_WennLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugen Sie bitte erst vollständige Artikelstammdaten, bevor Sie neue Datensätze hinzufügen ähnelt.
        /// </summary>
        public static string Sonstiges_Gebinde_UnvollstaendigeDaten {
            // Same neutral text as Sonstiges_Gebinde_Messagebox_UnvollstaendigeDaten. Both keys
            // must stay in the .resx while any caller still uses either one.
            get {
                return ResourceManager.GetString("Sonstiges_Gebinde_UnvollstaendigeDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen ähnelt.
        /// </summary>
        public static string Sonstiges_Gruppe_CrossSellingGruppen_Button_Entfernen {
            get {
                return ResourceManager.GetString("Sonstiges_Gruppe_CrossSellingGruppen_Button_Entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string Sonstiges_Gruppe_CrossSellingGruppen_Button_Hinzufuegen {
            get {
                return ResourceManager.GetString("Sonstiges_Gruppe_CrossSellingGruppen_Button_Hinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cross-Selling-Zuordnung ähnelt.
        /// </summary>
        public static string Sonstiges_Gruppe_CrossSellingGruppen_Gruppenheader {
            get {
                return ResourceManager.GetString("Sonstiges_Gruppe_CrossSellingGruppen_Gruppenheader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Artikel wurde keinen Gruppen zugewiesen ähnelt.
        /// </summary>
        public static string Sonstiges_Gruppe_CrossSellingGruppen_Tabelle_Wasserzeichen_WennKeineAusgewaehlt {
            get {
                // Empty-table text for the list of groups assigned to the current article. It is
                // separate from the dialog's text for when no groups exist.
                return ResourceManager.GetString("Sonstiges_Gruppe_CrossSellingGruppen_Tabelle_Wasserzeichen_WennKeineAusgewaehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestellvorschlag ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Checkbox_Bestellvorschlag {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Checkbox_Bestellvorschlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferstatus ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Checkbox_Lieferstatus {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Checkbox_Lieferstatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Preisliste ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Checkbox_Preisliste {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Checkbox_Preisliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sonstige Informationen ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Header {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmerkung ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_Anmerkung {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_Anmerkung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ASIN ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_ASIN {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_ASIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die eBay Produkt ID ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_EPID {
            // The label key uses the abbreviation EPID, while the neutral text spells the name
            // out. Keep this in mind when searching for the label by its displayed text.
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_EPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die amazon FNSKU ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_FNSKU {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_FNSKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefahrennummer ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_Gefahrnummer {
            // The property name spells Gefahrnummer, and its displayed text is Gefahrennummer. The
            // key must stay spelled exactly as it is in the .resx.
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_Gefahrnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herkunftsland ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_Herkunftsland {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_Herkunftsland", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ISBN ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_ISBN {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_ISBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzte Änderung ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_LetzteAenderung {
            get {
                // Used when a change date exists. The variant below, which takes format arguments,
                // covers the other case.
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_LetzteAenderung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}&lt;LineBreak&gt;{1} ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_LetzteAenderung_WennKeineAenderungExistiert {
            get {
                // A composite format string with two placeholders, {0} and {1}. Callers must pass
                // at least two arguments to string.Format, or a FormatException is thrown. The
                // LineBreak text between the placeholders is kept as literal characters by
                // string.Format. Any line break comes from whatever later interprets that text.
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_LetzteAenderung_WennKeineAenderungExistiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Online-Shop: Suchbegriffe ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_OnlineshopSuchbegriffe {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_OnlineshopSuchbegriffe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Serie ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_Serie {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_Serie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TARIC ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_TARIC {
            get {
                // Only the label text lives here. The identifier value itself is not part of these
                // resources.
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_TARIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UN ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_UN {
            get {
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_UN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UPC ähnelt.
        /// </summary>
        public static string Sonstiges_SonstigeInformationen_Label_UPC {
            get {
                // Has the same neutral text as Sonstiges_Gebinde_Tabelle_UPC, but is a separate
                // key for the general information section, so the two can be translated
                // independently.
                return ResourceManager.GetString("Sonstiges_SonstigeInformationen_Label_UPC", resourceCulture);
            }
        }
    }
}
