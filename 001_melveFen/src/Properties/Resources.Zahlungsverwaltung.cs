namespace melveFen.Properties {
    
    
    // The picture of the payment matching filters' "clear filter" button; the first commit holds neither it nor its key in a resource file.
    public partial class Resources {
        
        public static global::System.Drawing.Bitmap Abort {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Abort", resourceCulture);
            }
        }
    }
}
