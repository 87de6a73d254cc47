using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;

namespace melveFen.Classes.Marktplatzverwaltung
{
    /// <summary>
    /// Die Steuerermittlung der Bestellübernahmen der Marktplätze: die der Wawi (ISteuerermittlungService aus dem Container).
    /// </summary>
    public class MarketplaceTaxService : IMarketplaceTaxService
    {
        public ISteuerermittlungService SteuerermittlungService => this.GetDependencyResolver().GetInstance<ISteuerermittlungService>();

        public ITaxCalculationService GetTaxCalculationServiceByCompanyCountry() => new TaxCalculationService(SteuerermittlungService);
    }
}
