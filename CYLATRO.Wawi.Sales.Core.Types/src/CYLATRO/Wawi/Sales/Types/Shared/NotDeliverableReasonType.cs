namespace CYLATRO.Wawi.Sales.Types.Shared;

/// <summary>
/// Why a sales order cannot be delivered (007 INotDeliverableReason). No code here names a member,
/// so none is declared.
/// </summary>
public enum NotDeliverableReasonType
{
}
