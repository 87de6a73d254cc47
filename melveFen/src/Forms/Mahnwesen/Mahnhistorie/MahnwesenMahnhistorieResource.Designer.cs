namespace melveFen.Forms.Mahnwesen.Mahnhistorie {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MahnwesenMahnhistorieResource {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MahnwesenMahnhistorieResource() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Mahnwesen.Mahnhistorie.MahnwesenMahnhistorieResource", typeof(MahnwesenMahnhistorieResource).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die von Header_Beschreibung ähnelt.
        /// </summary>
        public static string Dialog_Header_Beschreibung {
            get {
                return ResourceManager.GetString("Dialog_Header_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Header_Doku ähnelt.
        /// </summary>
        public static string Dialog_Header_Doku {
            get {
                return ResourceManager.GetString("Dialog_Header_Doku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Mahnhistorie ähnelt.
        /// </summary>
        public static string Dialog_Header_Titel {
            get {
                return ResourceManager.GetString("Dialog_Header_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Keine Mahnungen vorhanden ähnelt.
        /// </summary>
        public static string Liste_Wasserzeichen_KeineEintraegeVorhanden {
            get {
                return ResourceManager.GetString("Liste_Wasserzeichen_KeineEintraegeVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Benutzer ähnelt.
        /// </summary>
        public static string Spaltenkopf_Benutzer {
            get {
                return ResourceManager.GetString("Spaltenkopf_Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Brutto ähnelt.
        /// </summary>
        public static string Spaltenkopf_BruttoBetrag {
            get {
                return ResourceManager.GetString("Spaltenkopf_BruttoBetrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Erstellt ähnelt.
        /// </summary>
        public static string Spaltenkopf_ErstelltAm {
            get {
                return ResourceManager.GetString("Spaltenkopf_ErstelltAm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Gebühr ähnelt.
        /// </summary>
        public static string Spaltenkopf_Gebuehr {
            get {
                return ResourceManager.GetString("Spaltenkopf_Gebuehr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Kommentar ähnelt.
        /// </summary>
        public static string Spaltenkopf_Kommentar {
            get {
                return ResourceManager.GetString("Spaltenkopf_Kommentar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Mahndatum ähnelt.
        /// </summary>
        public static string Spaltenkopf_Mahndatum {
            get {
                return ResourceManager.GetString("Spaltenkopf_Mahndatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Mahnstufe ähnelt.
        /// </summary>
        public static string Spaltenkopf_Mahnstufe {
            get {
                return ResourceManager.GetString("Spaltenkopf_Mahnstufe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Zahlungsfrist ähnelt.
        /// </summary>
        public static string Spaltenkopf_Zahlungsfrist {
            get {
                return ResourceManager.GetString("Spaltenkopf_Zahlungsfrist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von Zahlungsziel ähnelt.
        /// </summary>
        public static string Spaltenkopf_Zahlungsziel {
            get {
                return ResourceManager.GetString("Spaltenkopf_Zahlungsziel", resourceCulture);
            }
        }
    }
}
