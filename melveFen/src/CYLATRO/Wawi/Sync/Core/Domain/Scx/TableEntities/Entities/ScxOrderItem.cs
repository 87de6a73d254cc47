using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

/// <summary>
/// A line of an SCX order as the Wawi keeps it beside its sales order position (SCX.tOrderItem; in no file, written from
/// the order creation that writes it). kOrderItem, kOrder, cOrderItemId, cItemStatus and nItemPaymentStatus are the
/// columns the first commit's SQL names; the others are chosen after the members.
/// </summary>
[Table("tOrderItem", Schema = "SCX")]
public class ScxOrderItem
{
    [Key]
    [Column("kOrderItem")]
    public int OrderItemKey { get; set; }

    [Column("kOrder")]
    public int OrderId { get; set; }

    [Column("kAuftragPosition")]
    public int AuftragPositionId { get; set; }

    [Column("cOrderItemId")]
    public string OrderItemId { get; set; }

    [Column("cType")]
    public string Type { get; set; }

    [Column("kOffer")]
    public long? OfferId { get; set; }

    [Column("cChannelOfferId")]
    public string ChannelOfferId { get; set; }

    [Column("cShippingGroup")]
    public string ShippingGroup { get; set; }

    [Column("cItemStatus")]
    public string ItemStatus { get; set; }

    [Column("nItemPaymentStatus")]
    public byte ItemPaymentStatus { get; set; }

    [Column("dEstimatedShippingDate")]
    public DateTime? EstimatedShippingDate { get; set; }

    [Column("dEstimatedDeliveryDate")]
    public DateTime? EstimatedDeliveryDate { get; set; }

    [Column("fRemainingQuantity")]
    public decimal RemainingQuantity { get; set; }

    /// <summary>Whether the position's tax is to be worked out again (the channel sent no tax rate).</summary>
    [Column("nRecalculateTax")]
    public bool RecalculateTax { get; set; }
}
