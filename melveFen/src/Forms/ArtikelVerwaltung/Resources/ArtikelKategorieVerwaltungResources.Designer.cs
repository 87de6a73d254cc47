namespace melveFen.Forms.ArtikelVerwaltung.Resources {
    
    
    // The texts of the article's category assignment (KategorieVerwaltung/ArtikelKategorieViewModel); the first commit holds neither this resource class nor its keys in a resource file, so the texts are their keys.
    public class ArtikelKategorieVerwaltungResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ArtikelKategorieVerwaltungResources() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("melveFen.Forms.ArtikelVerwaltung.Resources.ArtikelKategorieVerwaltungResources", typeof(ArtikelKategorieVerwaltungResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Tabelle_Ausgewaehlt {
            get {
                return ResourceManager.GetString("Tabelle_Ausgewaehlt", resourceCulture);
            }
        }
    }
}
