/*
 * Field holder for an item's reason text, SKU and SKU type.
 */
namespace melveFen.Classes.plattformen.calls.amazon
{
    public class sFehlerArtikel
    {
        public string cReason;
        public string cSKU;
        public string cSKUType;
    }
}
