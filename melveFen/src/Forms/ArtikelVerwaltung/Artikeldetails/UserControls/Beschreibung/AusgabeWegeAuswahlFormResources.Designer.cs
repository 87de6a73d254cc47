namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung {
    
    
    // The texts of the descriptions' output channel picker (AusgabeWegeAuswahlForm); the first commit holds neither this resource class nor its keys in a resource file, so the texts are their keys.
    public class AusgabeWegeAuswahlFormResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal AusgabeWegeAuswahlFormResources() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung.AusgabeWegeAuswahlFormResources", typeof(AusgabeWegeAuswahlFormResources).Assembly);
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
        
        public static string licence_missing_content {
            get {
                return ResourceManager.GetString("licence_missing_content", resourceCulture);
            }
        }
        
        public static string licence_missing_title {
            get {
                return ResourceManager.GetString("licence_missing_title", resourceCulture);
            }
        }
    }
}
