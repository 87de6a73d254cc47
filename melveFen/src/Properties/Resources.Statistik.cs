/*
 * Exposes the statistics chart's button images as static Bitmap properties. Each getter asks the
 * class's ResourceManager for the object stored under a key equal to its property name, in
 * resourceCulture, and casts the result to Bitmap.
 */
namespace melveFen.Properties {
    
    
    // The buttons of the statistics' chart (Forms/Statistik/GlobaleStatistik/ChartEinstellungen/ChartControl): blank placeholders.
    public partial class Resources {
        
        /// <summary>
        /// GetObject returns an object, so the explicit cast is needed. A missing entry gives null,
        /// and the cast passes null through. An entry that is not a Bitmap throws
        /// InvalidCastException on every read. The same holds for all of the images below.
        /// </summary>
        public static global::System.Drawing.Bitmap Statistik_ZumGuide {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Statistik_ZumGuide", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap Statistik_ZoomIn {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Statistik_ZoomIn", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap Statistik_ZoomOut {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Statistik_ZoomOut", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap Statistik_ZoomZero {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Statistik_ZoomZero", resourceCulture);
            }
        }
    }
}
