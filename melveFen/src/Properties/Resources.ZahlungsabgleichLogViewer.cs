/*
 * Supplies ten status icon bitmaps, suffixed 0 to 9. Each is read from the shared ResourceManager
 * under its exact property name with resourceCulture and cast to Bitmap.
 */
namespace melveFen.Properties {


    // The payment log viewer's session tree icons; the first commit holds neither them nor their keys in a resource file (blank placeholders).
    public partial class Resources {
        
        /// <summary>
        /// GetObject returns the stored object for the key, and the cast passes null through when
        /// the key is absent. If the stored object is not a Bitmap, the cast throws
        /// InvalidCastException, so each entry must hold an image.
        /// </summary>
        public static global::System.Drawing.Bitmap LogsitzungSelectorControl_tvStatusIcons_0 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogsitzungSelectorControl_tvStatusIcons_0", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap LogsitzungSelectorControl_tvStatusIcons_1 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogsitzungSelectorControl_tvStatusIcons_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing number is part of a fixed key name, not an index that the code computes. To
        /// get icon n, a caller must use the matching property or build the key string itself for
        /// GetObject.
        /// </summary>
        public static global::System.Drawing.Bitmap LogsitzungSelectorControl_tvStatusIcons_2 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogsitzungSelectorControl_tvStatusIcons_2", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap LogsitzungSelectorControl_tvStatusIcons_3 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogsitzungSelectorControl_tvStatusIcons_3", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap LogsitzungSelectorControl_tvStatusIcons_4 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogsitzungSelectorControl_tvStatusIcons_4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Bitmap lookups honour resourceCulture just as string lookups do. A culture-specific
        /// resource set can therefore replace this icon, and without one the neutral image is
        /// returned.
        /// </summary>
        public static global::System.Drawing.Bitmap LogsitzungSelectorControl_tvStatusIcons_5 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogsitzungSelectorControl_tvStatusIcons_5", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap LogsitzungSelectorControl_tvStatusIcons_6 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogsitzungSelectorControl_tvStatusIcons_6", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap LogsitzungSelectorControl_tvStatusIcons_7 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogsitzungSelectorControl_tvStatusIcons_7", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap LogsitzungSelectorControl_tvStatusIcons_8 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogsitzungSelectorControl_tvStatusIcons_8", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ten properties cover suffixes 0 through 9. A suffix of 10 would need its own getter as
        /// well as its own resource entry.
        /// </summary>
        public static global::System.Drawing.Bitmap LogsitzungSelectorControl_tvStatusIcons_9 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogsitzungSelectorControl_tvStatusIcons_9", resourceCulture);
            }
        }
    }
}
