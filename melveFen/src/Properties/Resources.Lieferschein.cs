namespace melveFen.Properties {
    
    
    // The pictures of the best-before, batch and serial number dialog's buttons (Forms/Versand/Lieferschein/LieferscheinGuiMHD_Charge_SR); the first commit holds neither them nor their keys in a resource file.
    public partial class Resources {
        
        // The arrow to the left: a blank placeholder.
        public static global::System.Drawing.Bitmap arrow_l {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_l", resourceCulture);
            }
        }
        
        // The picture of the delivery notes' options dialog's header (LieferscheinSilentModeOptionenLieferschein): a blank placeholder.
        public static global::System.Drawing.Bitmap Wawi_Lieferschein_Optionen {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Wawi_Lieferschein_Optionen", resourceCulture);
            }
        }
        
        // The arrow to the right: a blank placeholder.
        public static global::System.Drawing.Bitmap arrow_r {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_r", resourceCulture);
            }
        }
    }
}
