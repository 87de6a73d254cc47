/*
 * Combines two customers, or an INetKundeKey with a KundeKey, and reports the outcome as a bool.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts
{
    public interface IKundeZusammenfuehrenService
    {
        bool KundenZusammenfuehren(KundeKey first, KundeKey second);

        bool KundenZusammenfuehren(INetKundeKey inetKundeKey, KundeKey kundeKey);
    }
}
