/*
 * A delivery note: its key, number, date, its sales order and the packages shipped under it.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;

public interface IDeliveryNote
{
    LieferscheinKey Id { get; }
    string Number { get; }
    DateTimeOffset DeliveryNoteDate { get; }
    VerkaufAuftragKey SalesOrderId { get; }
    IReadOnlyList<IDeliveryNotePackage> Packages { get; }
}
