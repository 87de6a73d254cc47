namespace melveFen.Forms.OnlineshopAbgleich {
    
    
    // The texts of the shop sync's screen (Forms/OnlineshopAbgleich); the first commit holds neither this resource class nor its keys in a resource file, so the texts are their keys.
    public class OnlineshopAbgleichResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal OnlineshopAbgleichResources() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("melveFen.Forms.OnlineshopAbgleich.OnlineshopAbgleichResources", typeof(OnlineshopAbgleichResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string DataListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("DataListView_EmptyListMessage", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Details_Empfangen {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Details_Empfangen", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Details_Geloescht {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Details_Geloescht", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Details_Gesendet {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Details_Gesendet", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Details_Name {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Details_Name", resourceCulture);
            }
        }
        
        public static string OnlineshopAbgleichFooterControl_Button_Abbrechen {
            get {
                return ResourceManager.GetString("OnlineshopAbgleichFooterControl_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string OnlineshopAbgleichFooterControl_Button_Logbuch {
            get {
                return ResourceManager.GetString("OnlineshopAbgleichFooterControl_Button_Logbuch", resourceCulture);
            }
        }
        
        public static string OnlineshopAbgleichFooterControl_Button_Schließen {
            get {
                return ResourceManager.GetString("OnlineshopAbgleichFooterControl_Button_Schließen", resourceCulture);
            }
        }
        
        public static string OnlineshopAbgleichFooterControl_Checkbox_Schließen_Nach_Abgleich {
            get {
                return ResourceManager.GetString("OnlineshopAbgleichFooterControl_Checkbox_Schließen_Nach_Abgleich", resourceCulture);
            }
        }
        
        public static string OnlineshopAbgleichFooterControl_Label_Dauer_Name {
            get {
                return ResourceManager.GetString("OnlineshopAbgleichFooterControl_Label_Dauer_Name", resourceCulture);
            }
        }
        
        public static string OnlineshopAbgleichFooterControl_Label_Startzeit_Name {
            get {
                return ResourceManager.GetString("OnlineshopAbgleichFooterControl_Label_Startzeit_Name", resourceCulture);
            }
        }
    }
}
