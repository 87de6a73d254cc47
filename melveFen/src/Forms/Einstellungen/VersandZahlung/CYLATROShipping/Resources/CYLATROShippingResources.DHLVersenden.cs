/*
 * Static accessors for the display texts of the DHL Versenden delivery time frames, one property
 * per frame plus a None entry. Each getter calls ResourceManager.GetString with its own name as
 * the key and resourceCulture as the culture. The text therefore follows that culture and is
 * looked up again on every read, without caching.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources
{
    /// <summary>
    /// Written: the texts of the DHL Versenden delivery time frames that DHLVersendenDeliveryTimeFrameTypes reads and no part
    /// of this class holds (their values in the .resx are their keys: no comment gives a text).
    /// </summary>
    public partial class CYLATROShippingResources
    {
        public static string ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_None_Text {
            get {
                // The key string repeats the property name. If one is renamed without the other,
                // GetString finds no entry and returns null.
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_None_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each remaining accessor follows the same pattern, with its own name as the key.
        /// </summary>
        public static string ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item10001200_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item10001200_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item12001400_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item12001400_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item14001600_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item14001600_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item16001800_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item16001800_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item18002000_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item18002000_Text", resourceCulture);
            }
        }
        
        public static string ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item19002100_Text {
            get {
                return ResourceManager.GetString("ShippingConfiguration_DHLVersendenDeliveryTimeFrameTypes_Item19002100_Text", resourceCulture);
            }
        }
    }
}
