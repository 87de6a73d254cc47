/*
 * Pairs an order item with a local article: offer, channel offer, SKU and item ids are read
 * straight from the item, while ArtikelId stays zero until one of the two map methods sets it.
 */
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;

namespace melveFen.Classes.Sync.Scx
{
    internal class ScxOrderItemToArtikel
    {
        public ScxOrderItemToArtikel(ScxOrderItem orderItem)
        {
            OrderItem = orderItem;
        }

        public ScxOrderItem OrderItem { get; }

        public int ArtikelId { get; private set; }

        public ScxWawiArtikel Artikel { get; set; }

        public long OfferId => OrderItem.OfferId ?? 0;

        /// <summary>
        /// Any id of zero or below, including the default, counts as unmapped.
        /// </summary>
        public bool IsMapped => ArtikelId > 0;

        public string ChannelOfferId => OrderItem.ChannelOfferId;

        public string ExternSku => OrderItem.Sku;

        public string OrderItemId => OrderItem.OrderItemId;

        public void MapArtikelId(int artikerlId)
        {
            // Sets only the id and leaves Artikel as it was.
            ArtikelId = artikerlId;
        }

        public void MapArtikel(ScxWawiArtikel artikel)
        {
            Artikel = artikel;
            ArtikelId = artikel.ArtikelId;
        }
    }
}
