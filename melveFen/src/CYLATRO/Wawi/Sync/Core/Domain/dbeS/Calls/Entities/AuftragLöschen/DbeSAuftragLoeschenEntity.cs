namespace CYLATRO.Wawi.Sync.Core.Domain.dbeS.Calls.Entities.AuftragLöschen;

/// <summary>
/// An order of a shop that the shop is to delete: the shop and the shop's order key (kBestellung, the Wawi's kInetBestellung).
/// </summary>
public class DbeSAuftragLoeschenEntity
{
    public int ShopId { get; set; }

    public int BestellungId { get; set; }
}
