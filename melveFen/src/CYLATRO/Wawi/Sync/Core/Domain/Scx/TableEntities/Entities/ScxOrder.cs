using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

/// <summary>
/// An SCX order as the Wawi keeps it beside its sales order (SCX.tOrder; in no file, written from the order creation that
/// writes it). kOrder, kAuftrag, cSellerId and cChannel are the columns the first commit's SQL names; the others are chosen
/// after the members (prireTec/sql/Scx.Marktplatzverwaltung.sql).
/// </summary>
[Table("tOrder", Schema = "SCX")]
public class ScxOrder
{
    [Key]
    [Column("kOrder")]
    public int OrderId { get; set; }

    [Column("kAuftrag")]
    public int AuftragId { get; set; }

    [Column("cSellerId")]
    public string SellerId { get; set; }

    [Column("cChannel")]
    public string Channel { get; set; }

    [Column("cEventId")]
    public string EventId { get; set; }

    [Column("cOrderStatus")]
    public string OrderStatus { get; set; }

    [Column("cPaymentMethod")]
    public string PaymentMethod { get; set; }

    [Column("cPaymentReference")]
    public string PaymentReference { get; set; }

    [Column("cLanguage")]
    public string Language { get; set; }

    /// <summary>The order's lines (SCX.tOrderItem.kOrder).</summary>
    [NotMapped]
    public List<ScxOrderItem> OrderItems { get; set; } = new List<ScxOrderItem>();
}
