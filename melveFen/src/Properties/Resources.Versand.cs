namespace melveFen.Properties {
    
    
    // The pictures and texts of the older shipping and warehouse screens (Forms/Versand, Forms/WarenLagerVerwaltung); the first commit holds neither them nor their keys in a resource file.
    public partial class Resources {
        
        // The delivery note's picture in the print template dialog's header: a blank placeholder.
        public static global::System.Drawing.Bitmap Wawi_Lieferschein {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Wawi_Lieferschein", resourceCulture);
            }
        }
        
        // The bin list's picture in its dialog header (Forms/WarenLagerVerwaltung/WarenLagerVerwaltung/WarenLagerPlatzVerwaltung): a blank placeholder.
        public static global::System.Drawing.Bitmap Wawi_Lagerplatz_Definition {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Wawi_Lagerplatz_Definition", resourceCulture);
            }
        }
    }
}
