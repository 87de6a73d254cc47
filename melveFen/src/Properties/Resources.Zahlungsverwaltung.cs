/*
 * Supplies the Abort bitmap and seven tree icon bitmaps suffixed 0 to 6. Each is fetched by its
 * property name from the shared ResourceManager with resourceCulture and cast to Bitmap.
 */
namespace melveFen.Properties {
    
    
    // The picture of the payment matching filters' "clear filter" button and the icons of the payment matching window's tree; the first commit holds neither them nor their keys in a resource file.
    public partial class Resources {
        
        /// <summary>
        /// Abort is a bare key with no form prefix. Because Resources is partial, a property of the
        /// same name in any other part of the class would not compile, and the resource file can
        /// hold only one entry under that key.
        /// </summary>
        public static global::System.Drawing.Bitmap Abort {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Abort", resourceCulture);
            }
        }

        /// <summary>
        /// The suffixes 0 to 6 are fixed parts of the key names. A missing entry makes the getter
        /// return null rather than a default image, so the tree would show no picture for it.
        /// </summary>
        public static global::System.Drawing.Bitmap ZahlungsverwaltungForm_tvIcons_0 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZahlungsverwaltungForm_tvIcons_0", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap ZahlungsverwaltungForm_tvIcons_1 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZahlungsverwaltungForm_tvIcons_1", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap ZahlungsverwaltungForm_tvIcons_2 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZahlungsverwaltungForm_tvIcons_2", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap ZahlungsverwaltungForm_tvIcons_3 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZahlungsverwaltungForm_tvIcons_3", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap ZahlungsverwaltungForm_tvIcons_4 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZahlungsverwaltungForm_tvIcons_4", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap ZahlungsverwaltungForm_tvIcons_5 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZahlungsverwaltungForm_tvIcons_5", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap ZahlungsverwaltungForm_tvIcons_6 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZahlungsverwaltungForm_tvIcons_6", resourceCulture);
            }
        }
    }
}
