using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;

/// <summary>
/// An SCX order (SCX.tOrder) with its Wawi order and the order's customer, as the address update finds it (in no file, written
/// from its caller); <see cref="RecalculateTaxes"/> where one of its lines is marked to have its taxes determined again
/// (SCX.tOrderItem.nRecalculateTax).
/// </summary>
public class OrderEntity
{
    [Column("cChannel")]
    public string Channel { get; set; }

    [Column("cExterneAuftragsnummer")]
    public string OrderId { get; set; }

    [Column("cSellerId")]
    public string SellerId { get; set; }

    [Column("kAuftrag")]
    public int AuftragId { get; set; }

    [Column("kKunde")]
    public int? KundeId { get; set; }

    [Column("nRecalculateTax")]
    public bool RecalculateTaxes { get; set; }
}
