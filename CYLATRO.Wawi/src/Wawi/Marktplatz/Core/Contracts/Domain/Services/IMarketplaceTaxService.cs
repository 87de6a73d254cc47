using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;

namespace CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services
{
    /// <summary>
    /// The tax determination that the marketplaces' order take-overs (Amazon, eBay) work with.
    /// </summary>
    public interface IMarketplaceTaxService
    {
        ISteuerermittlungService SteuerermittlungService { get; }

        /// <summary>The tax calculation by the tax rules of a company's country.</summary>
        ITaxCalculationService GetTaxCalculationServiceByCompanyCountry();
    }
}
