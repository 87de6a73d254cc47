namespace melveFen.Properties {
    
    
    // The pictures of the incoming invoice's buttons (Forms/Beschaffung/Eingangsrechnung: move a position up or down, help); the first commit holds neither them nor their keys in a resource file.
    public partial class Resources {
        
        public static global::System.Drawing.Bitmap arrow_b {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_b", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap arrow_t {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_t", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap help {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("help", resourceCulture);
            }
        }
    }
}
