using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Domain.Contracts.Services.Steuer
{
    /// <summary>
    /// Dieser Service stellt generelle Steuern-Spezifische Rechenfunktionen zur Verfügung.
    /// </summary>
    public interface ISteuerService : IDomainService
    {
        /// <summary>
        /// Gibt zu den übergebenen Keys den zugehörigen Steuersatz zurück.
        /// </summary>
        /// <param name="firmaKey"></param>
        /// <param name="steuerklasseKey"></param>
        /// <returns></returns>
        double GetSteuersatz(FirmaKey firmaKey, SteuerklasseKey steuerklasseKey);
    }
}
