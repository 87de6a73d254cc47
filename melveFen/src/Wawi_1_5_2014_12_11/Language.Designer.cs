namespace Wawi_1_5_2014_12_11 {
    
    
    /// <summary>
    ///   The texts of the shipping notices shown after an update (Language.resx: the keys, as nothing gives the texts).
    /// </summary>
    public class Language {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Language() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Wawi_1_5_2014_12_11.Language", typeof(Language).Assembly);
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
        
        public static string strInternetMarkeProduktumstellungContent {
            get {
                return ResourceManager.GetString("strInternetMarkeProduktumstellungContent", resourceCulture);
            }
        }
        
        public static string strInternetMarkeProduktumstellungTitle {
            get {
                return ResourceManager.GetString("strInternetMarkeProduktumstellungTitle", resourceCulture);
            }
        }
        
        public static string strShippingDeutschePostBuecherUndWarensendungenContent {
            get {
                return ResourceManager.GetString("strShippingDeutschePostBuecherUndWarensendungenContent", resourceCulture);
            }
        }
        
        public static string strShippingDeutschePostBuecherUndWarensendungenTitle {
            get {
                return ResourceManager.GetString("strShippingDeutschePostBuecherUndWarensendungenTitle", resourceCulture);
            }
        }
        
        public static string strShippingRetoureOnlineVariante3Content {
            get {
                return ResourceManager.GetString("strShippingRetoureOnlineVariante3Content", resourceCulture);
            }
        }
        
        public static string strShippingRetoureOnlineVariante3Title {
            get {
                return ResourceManager.GetString("strShippingRetoureOnlineVariante3Title", resourceCulture);
            }
        }
    }
}
