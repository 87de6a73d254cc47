namespace melveFen.Properties {
    
    
    // The texts of the supplier master data (Forms/Einkauf/Lieferantenverwaltung/Lieferantenstammdaten); the first commit holds
    // neither them nor their keys in a resource file, and no comment gives a text: each value is its key.
    public partial class Resources {
        
        public static string LieferantStammdaten_Speichern_zusätzliche_Artikel_müssen_Dropshpping_zugewiesen_werden {
            get {
                return ResourceManager.GetString("LieferantStammdaten_Speichern_zusätzliche_Artikel_müssen_Dropshpping_zugewiesen_werden", resourceCulture);
            }
        }
        
        public static string LieferantStammdaten_Speichern_alle_Dropshipping_zurücksetzen {
            get {
                return ResourceManager.GetString("LieferantStammdaten_Speichern_alle_Dropshipping_zurücksetzen", resourceCulture);
            }
        }
        
        // The supplier label dialog's header image (LieferantenEtikettDrucken); the first commit holds neither it nor its key.
        public static global::System.Drawing.Bitmap Wawi_Lieferanten_Etiketten {
            get {
                object obj = ResourceManager.GetObject("Wawi_Lieferanten_Etiketten", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string NokeineVorlage {
            get {
                return ResourceManager.GetString("NokeineVorlage", resourceCulture);
            }
        }
    }
}
