namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ArtikelDetailsKopierenModelResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ArtikelDetailsKopierenModelResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Models.MVCModels.ArtikeldetailsKopieren.ArtikelDetailsKopierenModelRes" +
                            "ources", typeof(ArtikelDetailsKopierenModelResources).Assembly);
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
        
        public static string AttributeKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("AttributeKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string BeschreibungstexteKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("BeschreibungstexteKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string BilderKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("BilderKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string CrossSellingKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("CrossSellingKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string DownloadDateienKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("DownloadDateienKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string EigeneFelderKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("EigeneFelderKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string EinkaufspreiseKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("EinkaufspreiseKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string Fehlermeldung_ArtikelDarfKeineVaritionenBeinhalten_Text {
            get {
                return ResourceManager.GetString("Fehlermeldung_ArtikelDarfKeineVaritionenBeinhalten_Text", resourceCulture);
            }
        }
        
        public static string Fehlermeldung_NichtAllesKopiert_Text {
            get {
                return ResourceManager.GetString("Fehlermeldung_NichtAllesKopiert_Text", resourceCulture);
            }
        }
        
        public static string IdentifikationsnummernKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("IdentifikationsnummernKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string KonfigurationenKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("KonfigurationenKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string LageroptionenKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("LageroptionenKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string LieferantenKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("LieferantenKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string MasseGewichteKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("MasseGewichteKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string MediendateienKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("MediendateienKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string MerkmaleKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("MerkmaleKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string MetadatenKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("MetadatenKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string NameKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("NameKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string OnlineshopsKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("OnlineshopsKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string SonderpreiseKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("SonderpreiseKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string SpalteAlle_Ueberschrift {
            get {
                return ResourceManager.GetString("SpalteAlle_Ueberschrift", resourceCulture);
            }
        }
        
        public static string SpalteArtikelnummer_Ueberschrift {
            get {
                return ResourceManager.GetString("SpalteArtikelnummer_Ueberschrift", resourceCulture);
            }
        }
        
        public static string SpalteBezeichnung_Ueberschrift {
            get {
                return ResourceManager.GetString("SpalteBezeichnung_Ueberschrift", resourceCulture);
            }
        }
        
        public static string SpalteErsetzen_Ueberschrift {
            get {
                return ResourceManager.GetString("SpalteErsetzen_Ueberschrift", resourceCulture);
            }
        }
        
        public static string SpalteHinzufuegen_Ueberschrift {
            get {
                return ResourceManager.GetString("SpalteHinzufuegen_Ueberschrift", resourceCulture);
            }
        }
        
        public static string SpalteName_Ueberschrift {
            get {
                return ResourceManager.GetString("SpalteName_Ueberschrift", resourceCulture);
            }
        }
        
        public static string SpalteStatus_Ueberschrift {
            get {
                return ResourceManager.GetString("SpalteStatus_Ueberschrift", resourceCulture);
            }
        }
        
        public static string StammdatenKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("StammdatenKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string StuecklistenkomponentenKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("StuecklistenkomponentenKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string UploadDateienKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("UploadDateienKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string UrlKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("UrlKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string VariationenKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("VariationenKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
        
        public static string VerkaufspreiseKopierstrategie_Anzeigenamen {
            get {
                return ResourceManager.GetString("VerkaufspreiseKopierstrategie_Anzeigenamen", resourceCulture);
            }
        }
    }
}
