/*
 * Returns the Steuersatz as a double for a FirmaKey and a SteuerklasseKey.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.Gateways.Steuer
{
    public interface ISteuerDataGateway
    {
        double GetSteuersatz(FirmaKey firmaKey, SteuerklasseKey steuerklasseKey);
    }
}
