namespace melveFen.Properties {
    
    // The texts of the eBay order creation for sales without a checkout (Classes/Marktplatzverwaltung/Ebay/EbayAuftragErstellenTools); the first commit holds neither them nor their keys in a resource file.
    public partial class Resources {

        public static string Ebay_MessageBox_AuftragOhneCheckoutErstellen {
            get {
                return ResourceManager.GetString("Ebay_MessageBox_AuftragOhneCheckoutErstellen", resourceCulture);
            }
        }

        public static string Ebay_AuftragOhneCheckoutErstellen_Fehler {
            get {
                return ResourceManager.GetString("Ebay_AuftragOhneCheckoutErstellen_Fehler", resourceCulture);
            }
        }
    }
}
