using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services
{
    /// <summary>Computes amounts by the tax rules of a company's country.</summary>
    public interface ITaxCalculationService
    {
        /// <summary>The net amount of a gross amount of the tax class, at the company's rate for it.</summary>
        decimal GetNetAmount(FirmaKey firma, SteuerklasseKey steuerklasse, decimal grossAmount);
    }
}
