/*
 * Each text is exposed as a static string property. Its getter asks ResourceManager for the entry
 * under a literal key with resourceCulture, so the culture in effect when the property is read
 * decides the text. Nothing is cached in these getters; every read does a fresh lookup.
 */
namespace melveFen.Properties {
    
    
    // The Prime settings dialog of a shipping method (Forms/Einstellungen/VersandZahlung/Amazon/View): its labels and tool
    // tips; the first commit holds neither them nor their keys in a resource file (their values are their keys).
    public partial class Resources {
        
        /// <summary>
        /// The key literal must match the resource entry exactly. Renaming the property does not
        /// rename the key, so the two must be changed together, here and in every getter below.
        /// </summary>
        public static string AmazonShippingConfigurationForm_AdditionalInsurance_Label {
            get {
                return ResourceManager.GetString("AmazonShippingConfigurationForm_AdditionalInsurance_Label", resourceCulture);
            }
        }
        
        public static string AmazonShippingConfigurationForm_PickupOption_Label {
            get {
                return ResourceManager.GetString("AmazonShippingConfigurationForm_PickupOption_Label", resourceCulture);
            }
        }
        
        public static string AmazonShippingConfigurationForm_UseWarenlagerAdresse_Label {
            get {
                return ResourceManager.GetString("AmazonShippingConfigurationForm_UseWarenlagerAdresse_Label", resourceCulture);
            }
        }
        
        public static string AmazonShippingConfigurationForm_EAMaxBetrag_Label {
            get {
                return ResourceManager.GetString("AmazonShippingConfigurationForm_EAMaxBetrag_Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is returned as a plain string, like the labels; the getter applies no formatting of
        /// its own.
        /// </summary>
        public static string AmazonShippingConfigurationForm_EAMaxBetrag_EingabeFormat {
            get {
                return ResourceManager.GetString("AmazonShippingConfigurationForm_EAMaxBetrag_EingabeFormat", resourceCulture);
            }
        }
        
        public static string AmazonShippingConfigurationForm_EAMaxBetragErklaerung_Label {
            get {
                return ResourceManager.GetString("AmazonShippingConfigurationForm_EAMaxBetragErklaerung_Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// The title and message of one tool tip are separate keys, so each is looked up on its own
        /// and either can change without the other.
        /// </summary>
        public static string AmazonShippingConfigurationForm_SetTransportInsuranceInformationToolTip_Title {
            get {
                return ResourceManager.GetString("AmazonShippingConfigurationForm_SetTransportInsuranceInformationToolTip_Title", resourceCulture);
            }
        }
        
        public static string AmazonShippingConfigurationForm_SetTransportInsuranceInformationToolTip_Message {
            get {
                return ResourceManager.GetString("AmazonShippingConfigurationForm_SetTransportInsuranceInformationToolTip_Message", resourceCulture);
            }
        }
    }
}
