/*
 * Declares one lookup: a BenutzerDto found by user name and password.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace CYLATRO.Data.Contracts.Gateways.Benutzer
{
    public interface IBenutzerDataGateway
    {
        BenutzerDto GetBenutzerByNameAndPassword(string benutzerName, string passwort);
    }
}
