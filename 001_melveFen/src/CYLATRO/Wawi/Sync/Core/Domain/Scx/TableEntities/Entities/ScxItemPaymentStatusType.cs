using System.ComponentModel;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

/// <summary>
/// The payment status of an SCX order line as SCX.tOrderItem.nItemPaymentStatus keeps it; each member's description is the
/// channel's text (in no file, written from the order creation: "PAID" and "PENDING" are the texts it names; the numbers are
/// chosen).
/// </summary>
public enum ScxItemPaymentStatusType : byte
{
    [Description("PENDING")]
    Pending = 0,

    [Description("PAID")]
    Paid = 1
}
