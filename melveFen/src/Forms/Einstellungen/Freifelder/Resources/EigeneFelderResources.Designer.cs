namespace melveFen.Forms.Einstellungen.Freifelder.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class EigeneFelderResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal EigeneFelderResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Einstellungen.Freifelder.Resources.EigeneFelderResources", typeof(EigeneFelderResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        public static string Bereich_ComboBox_Auswahl_Artikel {
            get {
                return ResourceManager.GetString("Bereich_ComboBox_Auswahl_Artikel", resourceCulture);
            }
        }
        
        public static string Bereich_ComboBox_Auswahl_Auftrag {
            get {
                return ResourceManager.GetString("Bereich_ComboBox_Auswahl_Auftrag", resourceCulture);
            }
        }
        
        public static string Bereich_ComboBox_Auswahl_Auftragsposition {
            get {
                return ResourceManager.GetString("Bereich_ComboBox_Auswahl_Auftragsposition", resourceCulture);
            }
        }
        
        public static string Bereich_ComboBox_Auswahl_Kategorie {
            get {
                return ResourceManager.GetString("Bereich_ComboBox_Auswahl_Kategorie", resourceCulture);
            }
        }
        
        public static string Bereich_ComboBox_Auswahl_Kunde {
            get {
                return ResourceManager.GetString("Bereich_ComboBox_Auswahl_Kunde", resourceCulture);
            }
        }
        
        public static string FreifeldNameValidator_ValidateFreifeldName_Bitte_geben_Sie_einen_Namen_an {
            get {
                return ResourceManager.GetString("FreifeldNameValidator_ValidateFreifeldName_Bitte_geben_Sie_einen_Namen_an", resourceCulture);
            }
        }
        
        public static string FreifeldNameValidator_ValidateFreifeldName_Der_Name_darf_keine_____enthalten {
            get {
                return ResourceManager.GetString("FreifeldNameValidator_ValidateFreifeldName_Der_Name_darf_keine_____enthalten", resourceCulture);
            }
        }
        
        public static string FreifeldNameValidator_ValidateFreifeldName_Ein_Feld_mit_diesem_Namen_existiert_bereits {
            get {
                return ResourceManager.GetString("FreifeldNameValidator_ValidateFreifeldName_Ein_Feld_mit_diesem_Namen_existiert_bereits", resourceCulture);
            }
        }
        
        public static string Validierung_Fehlgechlagen_DuplicateNames {
            get {
                return ResourceManager.GetString("Validierung_Fehlgechlagen_DuplicateNames", resourceCulture);
            }
        }
        
        public static string Validierung_Fehlgeschlagen_FehlenderName {
            get {
                return ResourceManager.GetString("Validierung_Fehlgeschlagen_FehlenderName", resourceCulture);
            }
        }
    }
}
