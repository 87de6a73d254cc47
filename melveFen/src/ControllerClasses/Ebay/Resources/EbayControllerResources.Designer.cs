namespace melveFen.ControllerClasses.Ebay.Resources {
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
    public class EbayControllerResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EbayControllerResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.ControllerClasses.Ebay.Resources.EbayControllerResources", typeof(EbayControllerResources).Assembly);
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
        
        public static string EbayGlobalTemplateManagementController_Button_Anlegen {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_Button_Anlegen", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_Button_Bearbeiten {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_Button_Bearbeiten", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_Button_Kopie_Erstellen {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_Button_Kopie_Erstellen", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_Button_Loeschen {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_Button_Massenupdate {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_Button_Massenupdate", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_Button_Schliessen {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_Button_Schliessen", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_DialogHeader_Description {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_DialogHeader_Description", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_DialogHeaderText {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_DialogHeaderText", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_Form_Text {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_Form_Text", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_MessageBox_Ebay_Konto_Auswaehlen {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_MessageBox_Ebay_Konto_Auswaehlen", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_MessageBox_Kombination_Unzulaessig {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_MessageBox_Kombination_Unzulaessig", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_MessageBox_Vorlage_Kopieren {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_MessageBox_Vorlage_Kopieren", resourceCulture);
            }
        }
        
        public static string EbayGlobalTemplateManagementController_MessageBox_Vorlage_Loeschen {
            get {
                return ResourceManager.GetString("EbayGlobalTemplateManagementController_MessageBox_Vorlage_Loeschen", resourceCulture);
            }
        }
    }
}
