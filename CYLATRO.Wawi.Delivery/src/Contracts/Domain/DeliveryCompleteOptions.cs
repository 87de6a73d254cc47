/*
 * Options for finishing a delivery: none, one delivery note per warehouse, or setting the
 * dispatch.
 */
using System.Diagnostics.CodeAnalysis;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

[SuppressMessage("Guidelines", "AV1711:Flags Enum should not end with \"Flags\" (Parameter 'TypeName', Parameter 'Name')")]
public enum DeliveryCompleteOptions
{
    None = 0,
    DeliveryNotePerWarehouse = 1,
    SetDispatch = 2,
}
