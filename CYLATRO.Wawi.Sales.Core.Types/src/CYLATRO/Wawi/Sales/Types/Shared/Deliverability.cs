namespace CYLATRO.Wawi.Sales.Types.Shared;

/// <summary>
/// How far a sales order can be delivered (007 ISalesOrderDeliverability). No code here names a
/// member, so none is declared.
/// </summary>
public enum Deliverability
{
}
