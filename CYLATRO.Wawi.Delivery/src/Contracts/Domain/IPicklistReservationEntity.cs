/*
 * One reserved quantity on a pick list position, linking the pick list, order and order position,
 * warehouse, supplier, contact person and article.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IPicklistReservationEntity
{
    PicklisteKey PicklistId { get; set; }

    VerkaufAuftragPositionKey OrderPositionId { get; set; }

    PicklistePosKey PicklistPositionId { get; set; }

    decimal Quantity { get; set; }

    WarenlagerKey WarehouseId { get; set; }

    LieferantKey SupplierId { get; set; }

    AnsprechpartnerKey ContactPersonId { get; set; }

    VerkaufAuftragKey OrderId { get; set; }

    ArtikelKey ItemId { get; set; }

    /// <summary>
    /// A plain int, unlike the key-typed identifiers above.
    /// </summary>
    int SessionId { get; set; }

    DateTime TimeStamp { get; set; }
}
