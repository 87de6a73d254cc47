/*
 * SWIFT message types, each valued at its MT number, 940 or 942.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.Models
{
    public enum SwiftMessageType
    {
        MT940=940,
        MT942=942
    }
}
