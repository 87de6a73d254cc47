using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.Marktplatzverwaltung.Amazon;

/// <summary>
/// One SKU of one account on one marketplace, with whether a product contact and a manufacturer contact (GPSR) are present.
/// </summary>
public interface IAmazonGpsrStatusFestlegenModel
{
    string Sku { get; set; }
    AmazonUserKey UserKey { get; set; }
    PlattformKey PlattformKey { get; set; }
    bool HasProductContact { get; set; }
    bool HasManufacturerContact { get; set; }
}
