using CYLATRO.Data.Contracts.Keys;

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
    }
}
