using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>
/// An SCX order that a channel's return is for (in no file, written from the return service): the Wawi's order with its
/// customer and company, the seller shop's return warehouse (dbo.tShop.kWarenlagerRetoure), and the lines and event the
/// service gives it.
/// </summary>
public class ReturnOrderEntity
{
    [Column("kOrder")]
    public int OrderId { get; set; }

    [Column("kAuftrag")]
    public int AuftragId { get; set; }

    [Column("kKunde")]
    public int? KundeId { get; set; }

    [Column("kFirma")]
    public int FirmaId { get; set; }

    [Column("kWarenlagerRetoure")]
    public int WarehouseReturnId { get; set; }

    [Column("cExterneAuftragsnummer")]
    public string ExternalOrderId { get; set; }

    [Column("cSellerId")]
    public string SellerId { get; set; }

    public List<ReturnOrderItemEntity> ReturnOrderItems { get; set; } = new List<ReturnOrderItemEntity>();

    public ScxOrderReturnEvent OrderReturnEvent { get; set; }
}
