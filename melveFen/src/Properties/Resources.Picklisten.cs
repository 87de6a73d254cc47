namespace melveFen.Properties {
    
    // The texts of the older pick lists' helpers (Forms/Versand/Picklisten/cylatroPicklistenVerwaltung.Tools); the first commit holds neither them nor their keys in a resource file: each value is its key.
    public partial class Resources {
        
        public static string Label_Picklisten_ChangeStatus {
            get {
                return ResourceManager.GetString("Label_Picklisten_ChangeStatus", resourceCulture);
            }
        }
        
        public static string Label_Picklisten_Loeschen {
            get {
                return ResourceManager.GetString("Label_Picklisten_Loeschen", resourceCulture);
            }
        }
        
        public static string Label_Picklisten_Loeschen_ObjList {
            get {
                return ResourceManager.GetString("Label_Picklisten_Loeschen_ObjList", resourceCulture);
            }
        }
    }
}
