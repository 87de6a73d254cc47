using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

/// <summary>
/// An invoice event of an SCX order whose document the Wawi keeps (SCX.tOrderInvoiceEvent; in no file, written from the
/// invoice documents' service: the table and its columns are chosen, prireTec/sql/Scx.Marktplatzverwaltung.sql).
/// </summary>
[Table("tOrderInvoiceEvent", Schema = "SCX")]
public class ScxOrderInvoiceEvent
{
    [Key]
    [Column("kOrderInvoiceEvent")]
    public int OrderInvoiceEventId { get; set; }

    [Column("kShop")]
    public int ShopId { get; set; }

    /// <summary>The channel's order number.</summary>
    [Column("cOrderId")]
    public string OrderId { get; set; }

    [Column("cEventId")]
    public string EventId { get; set; }

    [Column("kAuftrag")]
    public int AuftragId { get; set; }

    /// <summary>The number of the invoice or credit note, as the Wawi's invoice or credit note bears it.</summary>
    [Column("cInvoiceNumber")]
    public string InvoiceNumber { get; set; }

    [Column("nType")]
    public ScxInvoiceType Type { get; set; }
}
