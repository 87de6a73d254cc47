/*
 * Read-only view of a sales order position: its own key and its article key.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IOrderPosition
{
    VerkaufAuftragPositionKey Id { get; }
    ArtikelKey ArticleId { get; }
}
