namespace melveFen.Properties {


    // The marketplace window's order lists' tab texts; the first commit holds neither them nor their keys in a resource file (values the keys).
    public partial class Resources {
        
        public static string Marktplatzverwaltung_Uebersicht_Tab_Positionen {
            get {
                return ResourceManager.GetString("Marktplatzverwaltung_Uebersicht_Tab_Positionen", resourceCulture);
            }
        }
        
        public static string Marktplatzverwaltung_Uebersicht_Tab_CustomerSql {
            get {
                return ResourceManager.GetString("Marktplatzverwaltung_Uebersicht_Tab_CustomerSql", resourceCulture);
            }
        }
    }
}
