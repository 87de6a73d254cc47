/*
 * Pairs a kVersand value with an optional ShippingDocumentType, where nType may be null.
 */
using prireTec.classes.Models.Shipping.Enum;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models
{
    public class Nachdruck
    {
        public int kVersand { get; set; }

        public ShippingDocumentType? nType { get; set; }
    }
}
