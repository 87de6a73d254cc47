namespace melveFen.Forms.Einstellungen.Hersteller {
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class HerstellerEinstellungenResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HerstellerEinstellungenResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Einstellungen.Hersteller.HerstellerEinstellungenResources" +
                            "", typeof(HerstellerEinstellungenResources).Assembly);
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
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string HerstellerForm_InitializeLocalizations_Abbrechen {
            get {
                return ResourceManager.GetString("HerstellerForm_InitializeLocalizations_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string HerstellerForm_InitializeLocalizations_Speichern {
            get {
                return ResourceManager.GetString("HerstellerForm_InitializeLocalizations_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die neuer Hersteller ähnelt.
        /// </summary>
        public static string InitializeLocalizations_ButtonHerstellerAnlegen_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_ButtonHerstellerAnlegen_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string InitializeLocalizations_ButtonHerstellerLoeschen_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_ButtonHerstellerLoeschen_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HTML-Editor ähnelt.
        /// </summary>
        public static string InitializeLocalizations_ButtonHTMLEditor_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_ButtonHTMLEditor_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hersteller editieren ähnelt.
        /// </summary>
        public static string InitializeLocalizations_Dialog_Ueberschrift {
            get {
                return ResourceManager.GetString("InitializeLocalizations_Dialog_Ueberschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herstellerprofil ähnelt.
        /// </summary>
        public static string InitializeLocalizations_GrouBoxHerstellerprofil_Ueberschrift {
            get {
                return ResourceManager.GetString("InitializeLocalizations_GrouBoxHerstellerprofil_Ueberschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild ähnelt.
        /// </summary>
        public static string InitializeLocalizations_GroupBoxBild_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_GroupBoxBild_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profil für Herstellerdaten ähnelt.
        /// </summary>
        public static string InitializeLocalizations_Header_Description {
            get {
                return ResourceManager.GetString("InitializeLocalizations_Header_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herstellerdaten pflegen ähnelt.
        /// </summary>
        public static string InitializeLocalizations_Header_HotlinkTitle {
            get {
                return ResourceManager.GetString("InitializeLocalizations_Header_HotlinkTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herstellerdaten ähnelt.
        /// </summary>
        public static string InitializeLocalizations_Header_Title {
            get {
                return ResourceManager.GetString("InitializeLocalizations_Header_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string InitializeLocalizations_LabelBeschreibung_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_LabelBeschreibung_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Homepage ähnelt.
        /// </summary>
        public static string InitializeLocalizations_LabelHomepage_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_LabelHomepage_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string InitializeLocalizations_LabelName_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_LabelName_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sortierung ähnelt.
        /// </summary>
        public static string InitializeLocalizations_LabelSortierung_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_LabelSortierung_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sprache ähnelt.
        /// </summary>
        public static string InitializeLocalizations_LabelSprache_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_LabelSprache_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string InitializeLocalizations_TabBeschreibung_Ueberschrift {
            get {
                return ResourceManager.GetString("InitializeLocalizations_TabBeschreibung_Ueberschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontakt ähnelt.
        /// </summary>
        public static string InitializeLocalizations_TabKontakt_Ueberschrift {
            get {
                return ResourceManager.GetString("InitializeLocalizations_TabKontakt_Ueberschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Metadaten ähnelt.
        /// </summary>
        public static string InitializeLocalizations_TabMetadaten_Ueberschrift {
            get {
                return ResourceManager.GetString("InitializeLocalizations_TabMetadaten_Ueberschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Hersteller ähnelt.
        /// </summary>
        public static string NeuerHerstellerName {
            get {
                return ResourceManager.GetString("NeuerHerstellerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie eine Zahl aus dem Intevall -32.768 bis 32.767 ein ähnelt.
        /// </summary>
        public static string SortierenTextBox_Tooltip_Text {
            get {
                return ResourceManager.GetString("SortierenTextBox_Tooltip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string SortierenTextBox_Tooltip_Title {
            get {
                return ResourceManager.GetString("SortierenTextBox_Tooltip_Title", resourceCulture);
            }
        }
    }
}
