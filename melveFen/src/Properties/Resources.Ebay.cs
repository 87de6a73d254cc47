namespace melveFen.Properties {
    
    // The texts of the eBay order creation for sales without a checkout (Classes/Marktplatzverwaltung/Ebay/EbayAuftragErstellenTools); the first commit holds neither them nor their keys in a resource file.
    public partial class Resources {

        // The eBay sync's log entry when the stock check of the running listings fails (CallEbaySynchronize); the first commit holds neither them nor their keys in a resource file.
        public static string CallEbaySynchronize_Bestandsaenderung_SqlFehler_Logeintrag_Titel {
            get {
                return ResourceManager.GetString("CallEbaySynchronize_Bestandsaenderung_SqlFehler_Logeintrag_Titel", resourceCulture);
            }
        }

        public static string CallEbaySynchronize_Bestandsaenderung_SqlFehler_Logeintrag_Description {
            get {
                return ResourceManager.GetString("CallEbaySynchronize_Bestandsaenderung_SqlFehler_Logeintrag_Description", resourceCulture);
            }
        }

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
