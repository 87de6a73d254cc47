/*
 * How deliverable a sales order is overall and from own stock, plus the reasons it cannot be
 * delivered.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Sales.Types.Shared;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;

public interface ISalesOrderDeliverability
{
    Deliverability Deliverability { get; }
    Deliverability DeliverabilityOwnStock { get; }

    IReadOnlyCollection<INotDeliverableReason> NotDeliverableReasons { get; }
}
