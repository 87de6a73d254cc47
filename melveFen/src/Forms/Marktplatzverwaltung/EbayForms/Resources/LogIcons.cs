/*
 * Gives typed access to the five bitmaps of the synchronisation log, read by name from the
 * assembly's embedded LogIcons resources. Each icon property calls the shared ResourceManager,
 * which is built on first use, and passes the Culture set on the class, so one assignment to
 * Culture applies to every icon lookup.
 */
namespace melveFen.Forms.Marktplatzverwaltung.EbayForms.Resources {
    /// <summary>
    ///   A strongly-typed resource class for the icons of the synchronisation log (LogIcons.resx).
    /// </summary>
    public class LogIcons {
        
        /// <summary>
        /// Stays null until ResourceManager is first read, then is reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null unless set, in which case ResourceManager looks up the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The class holds only static members, so no instance is needed.
        /// </summary>
        internal LogIcons() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Builds the manager only once.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's full name; renaming the
                    // namespace or resource file without updating it breaks every icon.
                    resourceMan = new global::System.Resources.ResourceManager("melveFen.Forms.Marktplatzverwaltung.EbayForms.Resources.LogIcons", typeof(LogIcons).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Changing this affects every icon read afterwards.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static global::System.Drawing.Bitmap IconError {
            get {
                // The object is cast to Bitmap; a name absent from the resources yields null.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IconError", resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Bitmap IconInfo {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IconInfo", resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Bitmap IconLoading {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IconLoading", resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Bitmap IconSuccess {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IconSuccess", resourceCulture)));
            }
        }
        
        public static global::System.Drawing.Bitmap IconWarning {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IconWarning", resourceCulture)));
            }
        }
    }
}
