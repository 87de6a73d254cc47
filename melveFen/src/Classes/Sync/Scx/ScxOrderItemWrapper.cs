/*
 * Bundles an order item with an order position, a shop stock entry and an offer stock update in
 * settable properties, so the four can be passed around as one object.
 */
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;

namespace melveFen.Classes.Sync.Scx
{
    public class ScxOrderItemWrapper
    {
        public ScxOrderItem OrderItem { get; set; }

        public IAuftragPositionModel Position { get; set; }

        public LagerbestandShopEntity LagerbestandShop { get; set; }

        public OfferStockUpdateEntity OfferStockUpdate { get; set; }
    }
}
