namespace melveFen.ControllerClasses.Connector.Komplettabgleich.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class KomplettabgleichResources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal KomplettabgleichResources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.ControllerClasses.Connector.Komplettabgleich.Resources.Ko" +
                            "mplettabgleichResources", typeof(KomplettabgleichResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        public static string Footer_Button_Connector_Abbrechen {
            get {
                return ResourceManager.GetString("Footer_Button_Connector_Abbrechen", resourceCulture);
            }
        }
        public static string Footer_Button_Connector_Speichern {
            get {
                return ResourceManager.GetString("Footer_Button_Connector_Speichern", resourceCulture);
            }
        }
        public static string Header_Description_Connector {
            get {
                return ResourceManager.GetString("Header_Description_Connector", resourceCulture);
            }
        }
        public static string Header_HelpText_Dokumentation {
            get {
                return ResourceManager.GetString("Header_HelpText_Dokumentation", resourceCulture);
            }
        }
        public static string Header_Text_Vorbereiten {
            get {
                return ResourceManager.GetString("Header_Text_Vorbereiten", resourceCulture);
            }
        }
        public static string ListView_Empty_Message {
            get {
                return ResourceManager.GetString("ListView_Empty_Message", resourceCulture);
            }
        }
        public static string ListViewColumn_Alles {
            get {
                return ResourceManager.GetString("ListViewColumn_Alles", resourceCulture);
            }
        }
        public static string ListViewColumn_Artikel {
            get {
                return ResourceManager.GetString("ListViewColumn_Artikel", resourceCulture);
            }
        }
        public static string ListViewColumn_Artikelbilder {
            get {
                return ResourceManager.GetString("ListViewColumn_Artikelbilder", resourceCulture);
            }
        }
        public static string ListViewColumn_Bestaende {
            get {
                return ResourceManager.GetString("ListViewColumn_Bestaende", resourceCulture);
            }
        }
        public static string ListViewColumn_CrossSellings {
            get {
                return ResourceManager.GetString("ListViewColumn_CrossSellings", resourceCulture);
            }
        }
        public static string ListViewColumn_Globale_Daten {
            get {
                return ResourceManager.GetString("ListViewColumn_Globale_Daten", resourceCulture);
            }
        }
        public static string ListViewColumn_Hersteller {
            get {
                return ResourceManager.GetString("ListViewColumn_Hersteller", resourceCulture);
            }
        }
        public static string ListViewColumn_Herstellerbilder {
            get {
                return ResourceManager.GetString("ListViewColumn_Herstellerbilder", resourceCulture);
            }
        }
        public static string ListViewColumn_Kategorien {
            get {
                return ResourceManager.GetString("ListViewColumn_Kategorien", resourceCulture);
            }
        }
        public static string ListViewColumn_Kategorienbilder {
            get {
                return ResourceManager.GetString("ListViewColumn_Kategorienbilder", resourceCulture);
            }
        }
        public static string ListViewColumn_Merkmalbilder {
            get {
                return ResourceManager.GetString("ListViewColumn_Merkmalbilder", resourceCulture);
            }
        }
        public static string ListViewColumn_Merkmale {
            get {
                return ResourceManager.GetString("ListViewColumn_Merkmale", resourceCulture);
            }
        }
        public static string ListViewColumn_Onlineshop {
            get {
                return ResourceManager.GetString("ListViewColumn_Onlineshop", resourceCulture);
            }
        }
        public static string ListViewColumn_Order {
            get {
                return ResourceManager.GetString("ListViewColumn_Order", resourceCulture);
            }
        }
        public static string ListViewColumn_Preise {
            get {
                return ResourceManager.GetString("ListViewColumn_Preise", resourceCulture);
            }
        }
        public static string MessageBox_Komplettabgleich_Gesetzt {
            get {
                return ResourceManager.GetString("MessageBox_Komplettabgleich_Gesetzt", resourceCulture);
            }
        }
        public static string Text_Connector_Onlineshop {
            get {
                return ResourceManager.GetString("Text_Connector_Onlineshop", resourceCulture);
            }
        }
    }
}
