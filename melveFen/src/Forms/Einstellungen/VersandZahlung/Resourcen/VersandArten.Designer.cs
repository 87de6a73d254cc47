namespace melveFen.Forms.Einstellungen.VersandZahlung.Resourcen {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class VersandArten {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VersandArten() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Einstellungen.VersandZahlung.Resourcen.VersandArten", typeof(VersandArten).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string Versandarten_InitializeLocalizations_Dokumentation {
            get {
                return ResourceManager.GetString("Versandarten_InitializeLocalizations_Dokumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie Ihre eigenen Versandarten bearbeiten und automatisch erstellte Versandarten aus Ihrem Onlineshop oder Ihrem Marktplatz mit Ihren eigenen Versandarten verknüpfen. ähnelt.
        /// </summary>
        public static string Versandarten_InitializeLocalizations_Hier_können_Sie_Ihre_eigenen_Versandarten_bearbeiten_und_automatisch_erstellte_Versandarten_aus_Ihrem_Onlineshop_oder_Ihrem_Marktplatz_mit_Ihren_eigenen_Versandarten_verknüpfen_ {
            get {
                return ResourceManager.GetString("Versandarten_InitializeLocalizations_Hier_können_Sie_Ihre_eigenen_Versandarten_bearbeit" +
                        "en_und_automatisch_erstellte_Versandarten_aus_Ihrem_Onlineshop_oder_Ihrem_Marktp" +
                        "latz_mit_Ihren_eigenen_Versandarten_verknüpfen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht die lokalisierte Adresse der Dokumentation zu den Versandarten.
        /// </summary>
        public static string Versandarten_InitializeLocalizations_http___cylatro_url_de_zpjou {
            get {
                return ResourceManager.GetString("Versandarten_InitializeLocalizations_http___cylatro_url_de_zpjou", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abmessungen und Gewicht ähnelt.
        /// </summary>
        public static string Versandarten_InitListView_DimensionsAndWeight {
            get {
                return ResourceManager.GetString("Versandarten_InitListView_DimensionsAndWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art der Paketverpackung ähnelt.
        /// </summary>
        public static string Versandarten_InitListView_PackagingTypeCode {
            get {
                return ResourceManager.GetString("Versandarten_InitListView_PackagingTypeCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SSCC-Label ähnelt.
        /// </summary>
        public static string Versandarten_InitListView_SSCCLabel {
            get {
                return ResourceManager.GetString("Versandarten_InitListView_SSCCLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenz erforderlich ähnelt.
        /// </summary>
        public static string Versandarten_VersandartenEdit_ComboBoxes_VersandVerwiegepflicht_ItemText_Lizenz_erforderlich {
            get {
                return ResourceManager.GetString("Versandarten_VersandartenEdit_ComboBoxes_VersandVerwiegepflicht_ItemText_Lizenz_erforderlic" +
                        "h", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name muss eine gültige Zeichenfolge sein. ähnelt.
        /// </summary>
        public static string Versandarten_VersandartenEdit_NameError_Text {
            get {
                return ResourceManager.GetString("Versandarten_VersandartenEdit_NameError_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandartenverwaltung ähnelt.
        /// </summary>
        public static string Versandarten_VersandartenEdit_NameError_Title {
            get {
                return ResourceManager.GetString("Versandarten_VersandartenEdit_NameError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der angegebene Name ist bereits vorhanden.
        ///Bitte geben Sie einen anderen Namen ein. ähnelt.
        /// </summary>
        public static string Versandarten_VersandartenEdit_NameVergebenError_Text {
            get {
                return ResourceManager.GetString("Versandarten_VersandartenEdit_NameVergebenError_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name bereits vergeben ähnelt.
        /// </summary>
        public static string Versandarten_VersandartenEdit_NameVergebenError_Title {
            get {
                return ResourceManager.GetString("Versandarten_VersandartenEdit_NameVergebenError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestens eine Versandart muss als Prime-Versandart ausgewählt sein! ähnelt.
        /// </summary>
        public static string Versandarten_VersandartenEdit_PrimeVersandartError_Text {
            get {
                return ResourceManager.GetString("Versandarten_VersandartenEdit_PrimeVersandartError_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Prime-Versandart gesetzt ähnelt.
        /// </summary>
        public static string Versandarten_VersandartenEdit_PrimeVersandartError_Title {
            get {
                return ResourceManager.GetString("Versandarten_VersandartenEdit_PrimeVersandartError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Your current license does not allow you to manage shipping types ähnelt.
        /// </summary>
        public static string Versandarten_VersandartenEdit_Save_LicenseInvalid_Message {
            get {
                return ResourceManager.GetString("Versandarten_VersandartenEdit_Save_LicenseInvalid_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Funktion befindet sich noch in der Beta-Phase.
        ///Bitte verwenden Sie sie daher nur in Ihrer Testumgebung. ähnelt.
        /// </summary>
        public static string Versandarten_VersandartenEdit_ShippingCloud_BetaFeature_Error_Text {
            get {
                return ResourceManager.GetString("Versandarten_VersandartenEdit_ShippingCloud_BetaFeature_Error_Text", resourceCulture);
            }
        }
    }
}
