using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Logging;

namespace prireTec.classes.ShopAuftrag
{
    /// <summary>
    /// Takes a shop's new data over into the Wawi.
    /// </summary>
    public interface IShopAuftragService
    {
        /// <summary>
        /// Takes the shop's new customer over as a Wawi customer (with e-mail matching: the Wawi's customer of that mail,
        /// where there is one) and links the shop's customer to it.
        /// </summary>
        void InetKundeUebernehmen(INetKundeKey inetKundeKey, ShopKey shopKey, IShopAuftragOperationen operationen, bool sofortUebernehmen, bool eMailMatching);

        /// <summary>
        /// Takes the shop's order (tInetBestellung with its positions) over as a Wawi order; false, with the reason in the
        /// log, where the shop holds no such order.
        /// </summary>
        bool TryCreateAuftrag(InetBestellungKey inetBestellungKey, ShopKey shopKey, IShopAuftragOperationen operationen, ILogger logger, out VerkaufAuftragKey auftragKey);

        /// <summary>Deletes the shop's order (and its positions) in the Wawi once it is taken over.</summary>
        void InetBestellungLoeschen(InetBestellungKey inetBestellungKey, ShopKey shopKey);
    }
}
