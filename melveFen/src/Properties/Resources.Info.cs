namespace melveFen.Properties {
    
    
    // The information picture beside labels (34 uses in the first commit); the first commit holds neither it nor its key in a resource file.
    public partial class Resources {
        
        public static global::System.Drawing.Bitmap info {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("info", resourceCulture);
            }
        }
    }
}
