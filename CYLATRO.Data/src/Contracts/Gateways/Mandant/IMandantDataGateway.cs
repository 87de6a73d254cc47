/*
 * Contract for checking that a user is active in a Mandant and for reading that user's primary
 * FirmaKey.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.Gateways.Mandant
{
    public interface IMandantDataGateway
    {
        bool HasActiveUser(BenutzerKey benutzerKey, MandantKey mandantKey);

        FirmaKey GetPrimaryBenutzerFirmaKey(BenutzerKey benutzerKey, MandantKey mandantKey);
    }
}
