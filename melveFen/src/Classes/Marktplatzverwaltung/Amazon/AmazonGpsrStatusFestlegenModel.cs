/*
 * Carries what is needed to set the Amazon GPSR status of one offer: SKU, user and platform keys,
 * and whether product and manufacturer contacts exist.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums;

namespace melveFen.Classes.Marktplatzverwaltung.Amazon;

public class AmazonGpsrStatusFestlegenModel : IAmazonGpsrStatusFestlegenModel
{
    public string Sku { get; set; }
    public AmazonUserKey UserKey { get; set; }
    public PlattformKey PlattformKey { get; set; }
    public bool HasProductContact { get; set; }
    public bool HasManufacturerContact { get; set; }
}
