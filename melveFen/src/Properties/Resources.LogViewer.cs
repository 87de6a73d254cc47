/*
 * Exposes four numbered header icons of the sync log viewer as Bitmap properties, each fetched by
 * key through ResourceManager.GetObject with resourceCulture.
 */
namespace melveFen.Properties {


    // The sync log viewer's header icons; the first commit holds neither them nor their keys in a resource file (blank placeholders).
    public partial class Resources {
        
        /// <summary>
        /// The trailing digits 0 to 3 are part of the keys. Nothing here ties them to an image list
        /// index, so any ordering lies with the callers.
        /// </summary>
        public static global::System.Drawing.Bitmap LogViewerForm_ilIcons_0 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogViewerForm_ilIcons_0", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap LogViewerForm_ilIcons_1 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogViewerForm_ilIcons_1", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap LogViewerForm_ilIcons_2 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogViewerForm_ilIcons_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// A missing entry yields null, just as for the three icons above.
        /// </summary>
        public static global::System.Drawing.Bitmap LogViewerForm_ilIcons_3 {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogViewerForm_ilIcons_3", resourceCulture);
            }
        }
    }
}
