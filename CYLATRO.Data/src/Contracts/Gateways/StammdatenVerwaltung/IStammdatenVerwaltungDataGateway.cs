/*
 * Declares the StammdatenVerwaltung gateway contract, which has no members.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.Gateways.StammdatenVerwaltung
{
    public interface IStammdatenVerwaltungDataGateway
    {
    }
}
