/*
 * Provides string getters for notice texts, their titles and a few other messages. Each getter
 * resolves through the shared ResourceManager, using the exact property name as the key and the
 * current resourceCulture.
 */
namespace melveFen.Properties {
    
    
    // The texts of the notices that update tasks show; the first commit holds neither them nor their keys in a resource file.
    public partial class Resources {
        
        public static string CYLATRO_Shipping_Lizenzanpassung_1300 {
            get {
                return ResourceManager.GetString("CYLATRO_Shipping_Lizenzanpassung_1300", resourceCulture);
            }
        }
        
        public static string InteressanteLizenzausstattungText {
            get {
                return ResourceManager.GetString("InteressanteLizenzausstattungText", resourceCulture);
            }
        }
        
        public static string Kundenbereinigung_Text {
            get {
                return ResourceManager.GetString("Kundenbereinigung_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title and text are two keys looked up separately. A culture that lacks only one of them
        /// takes that one from the fallback chain, while the other stays localized.
        /// </summary>
        public static string Kundenbereinigung_Titel {
            get {
                return ResourceManager.GetString("Kundenbereinigung_Titel", resourceCulture);
            }
        }
        
        public static string Text_Update_KundenattributeMigration_1420 {
            get {
                return ResourceManager.GetString("Text_Update_KundenattributeMigration_1420", resourceCulture);
            }
        }
        
        public static string Text_Update_KundenattributeMigration_1420_Titel {
            get {
                return ResourceManager.GetString("Text_Update_KundenattributeMigration_1420_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        /// These entries come back as strings, never as char values. A caller that needs a single
        /// character has to index into the result and must allow for null when the key is absent.
        /// </summary>
        public static string GlobalAcuteAccent {
            get {
                return ResourceManager.GetString("GlobalAcuteAccent", resourceCulture);
            }
        }
        
        public static string GlobalChar {
            get {
                return ResourceManager.GetString("GlobalChar", resourceCulture);
            }
        }
        
        public static string TrackAndTraceLicenseCheck {
            get {
                return ResourceManager.GetString("TrackAndTraceLicenseCheck", resourceCulture);
            }
        }
        
        public static string KundenSuchvorgang {
            get {
                return ResourceManager.GetString("KundenSuchvorgang", resourceCulture);
            }
        }
        
        /// <summary>
        /// The doubled Update_Update_ at the start is part of the key and must stay as spelt for
        /// the lookup to match the resource entry.
        /// </summary>
        public static string Update_Update_Encryption_Datacenter_Missing {
            get {
                return ResourceManager.GetString("Update_Update_Encryption_Datacenter_Missing", resourceCulture);
            }
        }
        
        public static string InvalidRepaired {
            get {
                return ResourceManager.GetString("InvalidRepaired", resourceCulture);
            }
        }
    }
}
