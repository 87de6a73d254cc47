namespace melveFen.Properties {
    
    
    // The pictures of the sync dialog's buttons (ControllerClasses/Abgleich/PlattformAbgleichForm); the first commit holds neither them nor their keys in a resource file.
    public partial class Resources {
        
        // The raster behind an article's picture (the component dialog, the Amazon article dialogs): a blank placeholder.
        public static global::System.Drawing.Bitmap raster {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("raster", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap abgleich_amazon {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("abgleich_amazon", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap abgleich_connector {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("abgleich_connector", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap abgleich_ebay {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("abgleich_ebay", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap abgleich_shop {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("abgleich_shop", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap abgleich_verkaufskanaele {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("abgleich_verkaufskanaele", resourceCulture);
            }
        }
    }
}
