namespace melveFen.Properties {
    
    
    // The picture and texts of the older shipping screens (Forms/Versand); the first commit holds neither them nor their keys in a resource file.
    public partial class Resources {
        
        // The delivery note's picture in the print template dialog's header: a blank placeholder.
        public static global::System.Drawing.Bitmap Wawi_Lieferschein {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Wawi_Lieferschein", resourceCulture);
            }
        }
    }
}
