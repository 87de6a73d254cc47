using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>
/// An SCX order line with the Wawi's order and position it stands for (SCX.tOrder/tOrderItem, Verkauf.tAuftrag,
/// tAuftragPosition and tAuftragPositionEckdaten; in no file, written from the status update and the cancellations that
/// read it). The cancellations set the last three members while they work.
/// </summary>
public class AuftragDataEntity
{
    [Column("cExterneAuftragsnummer")]
    public string OrderId { get; set; }

    [Column("cOrderItemId")]
    public string OrderItemId { get; set; }

    [Column("kOrderItem")]
    public int OrderItemKey { get; set; }

    [Column("kAuftrag")]
    public int AuftragId { get; set; }

    [Column("kAuftragPosition")]
    public int AuftragPositionId { get; set; }

    [Column("kShop")]
    public int ShopId { get; set; }

    [Column("kVersandart")]
    public int VersandartId { get; set; }

    [Column("dErstellt")]
    public DateTime Erstelldatum { get; set; }

    [Column("nType")]
    public byte Positionstyp { get; set; }

    [Column("fAnzahl")]
    public decimal Positionsmenge { get; set; }

    [Column("fAnzahlOffen")]
    public decimal AnzahlOffen { get; set; }

    [Column("fAnzahlGeliefert")]
    public decimal AnzahlGeliefert { get; set; }

    [Column("fVkNetto")]
    public decimal VkNetto { get; set; }

    [Column("fMwSt")]
    public decimal MwSt { get; set; }

    [Column("cChannelDisplayName")]
    public string ChannelDisplayName { get; set; }

    [Column("cPaymentReference")]
    public string PaymentReference { get; set; }

    [Column("cPaymentMethod")]
    public string PaymentMethod { get; set; }

    [Column("nItemPaymentStatus")]
    public byte ItemPaymentStatus { get; set; }

    public decimal RequestedCancellationQuantity { get; set; }

    public bool CancellationRequested { get; set; }

    public bool IsProcessed { get; set; }
}
