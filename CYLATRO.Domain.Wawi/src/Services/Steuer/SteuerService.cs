/*
 * Reads the tax rate for a FirmaKey and SteuerklasseKey pair straight from a data gateway, adding
 * no logic of its own.
 */
namespace CYLATRO.Domain.Wawi.Services.Steuer
{
    using CYLATRO.Data.Contracts.Gateways.Steuer;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Domain.Contracts.Services.Steuer;

    public class SteuerService : DomainServiceBase, ISteuerService
    {
        private readonly ISteuerDataGateway _steuerDataGateway;

        public SteuerService(ISteuerDataGateway steuerDataGateway)
        {
            _steuerDataGateway = steuerDataGateway;
        }

        /// <summary>
        /// The rate comes back as a double, unlike the decimal rates PreisService takes.
        /// </summary>
        public double GetSteuersatz(FirmaKey firmaKey, SteuerklasseKey steuerklasseKey)
        {
            return _steuerDataGateway.GetSteuersatz(firmaKey, steuerklasseKey);
        }
    }
}
