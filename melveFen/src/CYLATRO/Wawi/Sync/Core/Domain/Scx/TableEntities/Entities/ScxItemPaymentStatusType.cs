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
    Paid = 1,

    /// <summary>Paid as far as the channel has the line, which the Wawi books once SCX reports it succeeded (chosen number, as
    /// the status update refunds a cancelled line only at 2).</summary>
    [Description("SUCCEEDED")]
    SUCCEEDED = 2,

    /// <summary>The channel says the payment is under way; the status update books it when SCX reports it succeeded.</summary>
    [Description("INDICATED")]
    INDICATED = 3
}
