namespace melveFen.Properties {
    
    
    // The packing station's output rules (Forms/Einstellungen/VersandZahlung/Versandkonfiguration): the pictures of the EU
    // and non-EU country buttons and the dimensions' message; the first commit holds neither them nor their keys in a
    // resource file.
    public partial class Resources {
        
        public static global::System.Drawing.Bitmap euro {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("euro", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap non_euro {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("non_euro", resourceCulture);
            }
        }
        
        public static string PacktischUndWMS_VersandkonfigurationBearbeiten_Error_ArtikelMaßeBisMußGrößerAlsVon {
            get {
                return ResourceManager.GetString("PacktischUndWMS_VersandkonfigurationBearbeiten_Error_ArtikelMaßeBisMußGrößerAlsVon", resourceCulture);
            }
        }
    }
}
