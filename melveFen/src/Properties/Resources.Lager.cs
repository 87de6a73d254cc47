/*
 * Exposes the warehouse deletion texts and one header bitmap as static properties of the shared
 * Resources class. The string getters call ResourceManager.GetString, and the bitmap getter calls
 * GetObject and casts the result. Each passes resourceCulture and fetches afresh on every read.
 */
namespace melveFen.Properties {
    
    // The texts of the warehouse deletion dialog (WarenlagerLoeschen), the warehouse options' splash screen and the WMS goods-in options' placeholder bin; the first commit holds neither them nor their keys in a resource file.
    public partial class Resources {

        /// <summary>
        /// This key mixes the WarenLagerWMS prefix with a WareneingangOptionen part. It is matched
        /// exactly, so its spelling must follow the resource entry.
        /// </summary>
        public static string WarenLagerWMS_WareneingangOptionen_Labels_DummyPlatzName {
            get {
                return ResourceManager.GetString("WarenLagerWMS_WareneingangOptionen_Labels_DummyPlatzName", resourceCulture);
            }
        }

        public static string Lageroptionen_SplashScreen_LadeWarenlageroptionen {
            get {
                return ResourceManager.GetString("Lageroptionen_SplashScreen_LadeWarenlageroptionen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ö in this key is part of the name. The source file and the resource file must keep
        /// the same character, or the lookup misses and yields null.
        /// </summary>
        public static string WarenLagerWMS_WarenLagerLöschen_Message_WarenlagerXLöschen {
            get {
                return ResourceManager.GetString("WarenLagerWMS_WarenLagerLöschen_Message_WarenlagerXLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has Label with a capital L, where the rbUmbuchen key below has label; case is
        /// significant in the lookup.
        /// </summary>
        public static string WarenLagerWMS_WarenLagerLöschen_rbAusbuchen_CheckedChanged_Label_AlleBeständeEntfernt {
            get {
                return ResourceManager.GetString("WarenLagerWMS_WarenLagerLöschen_rbAusbuchen_CheckedChanged_Label_AlleBeständeEntfernt", resourceCulture);
            }
        }
        
        public static string WarenLagerWMS_WarenLagerLöschen_rbUmbuchen_CheckedChanged_label_AlleBeständeWerdenAufZiellagergebucht {
            get {
                return ResourceManager.GetString("WarenLagerWMS_WarenLagerLöschen_rbUmbuchen_CheckedChanged_label_AlleBeständeWerdenAufZiellagergebucht", resourceCulture);
            }
        }
        
        public static string WarenLagerWMS_WarenLagerLöschen_ErrorMessage_LöschenVerbotenPicklistenVorhanden {
            get {
                return ResourceManager.GetString("WarenLagerWMS_WarenLagerLöschen_ErrorMessage_LöschenVerbotenPicklistenVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three keys share the cylatroDialogFooter1_ClickedOK part and differ only at the end;
        /// each is a separate entry.
        /// </summary>
        public static string WarenLagerWMS_WarenLagerLöschen_cylatroDialogFooter1_ClickedOK_SollDasWarenlagerGelöschtwerden {
            get {
                return ResourceManager.GetString("WarenLagerWMS_WarenLagerLöschen_cylatroDialogFooter1_ClickedOK_SollDasWarenlagerGelöschtwerden", resourceCulture);
            }
        }
        
        public static string WarenLagerWMS_WarenLagerLöschen_cylatroDialogFooter1_ClickedOK_ArtikelbeständeWerdenAusgebucht {
            get {
                return ResourceManager.GetString("WarenLagerWMS_WarenLagerLöschen_cylatroDialogFooter1_ClickedOK_ArtikelbeständeWerdenAusgebucht", resourceCulture);
            }
        }
        
        public static string WarenLagerWMS_WarenLagerLöschen_cylatroDialogFooter1_ClickedOK_ArtikelbeständeWerdenUmgebucht {
            get {
                return ResourceManager.GetString("WarenLagerWMS_WarenLagerLöschen_cylatroDialogFooter1_ClickedOK_ArtikelbeständeWerdenUmgebucht", resourceCulture);
            }
        }
        
        public static string WarenLagerWMS_WarenLagerLöschen_ErrorMessage_FehlerBeimInitialisierenZiellager {
            get {
                return ResourceManager.GetString("WarenLagerWMS_WarenLagerLöschen_ErrorMessage_FehlerBeimInitialisierenZiellager", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ä in Gewählt is kept as written, like the other umlauts in this class's keys.
        /// </summary>
        public static string WarenLagerWMS_WarenLagerLöschen_ErrorMessage_KeineBuchungsartGewählt {
            get {
                return ResourceManager.GetString("WarenLagerWMS_WarenLagerLöschen_ErrorMessage_KeineBuchungsartGewählt", resourceCulture);
            }
        }
        
        public static string WarenLagerWMS_WarenLagerLöschen_ErrorMessage_oWorker_DoBuchen_LagerGelöscht {
            get {
                return ResourceManager.GetString("WarenLagerWMS_WarenLagerLöschen_ErrorMessage_oWorker_DoBuchen_LagerGelöscht", resourceCulture);
            }
        }
        
        // The bin wizard's header image (WarenLagerPlatzAssistent); the first commit holds neither it nor its key.
        public static global::System.Drawing.Bitmap Wawi_Lagerplatz_Assistent {
            get {
                // GetObject returns null when the resource set lacks this name, and that null
                // passes through the cast below unchanged.
                object obj = ResourceManager.GetObject("Wawi_Lagerplatz_Assistent", resourceCulture);
                // The cast throws InvalidCastException if the stored object is not a Bitmap, so
                // the entry must hold an image, not a string or other type.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
