/*
 * Pairs two ISalesSupportEntity settings, one held as MarginIncrease and one as SaleEntity, behind
 * ISaleSupportAware. Both are set once in readonly fields and exposed only through getters, so the
 * pair cannot be replaced after construction. The constructor does not check either one for null.
 */
using CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain.SalesSupport;

namespace melveFen.Classes.Amazon.Repricer.Models.PriceCalculation
{
    public class SaleSupport : ISaleSupportAware
    {
        private readonly ISalesSupportEntity _marginIncrease;
        private readonly ISalesSupportEntity _saleEntity;

        public ISalesSupportEntity MarginIncrease { get { return this._marginIncrease; } }
        public ISalesSupportEntity SaleEntity { get { return this._saleEntity; } }

        public SaleSupport(ISalesSupportEntity marginIncrease, ISalesSupportEntity saleEntity)
        {
            this._marginIncrease = marginIncrease;
            this._saleEntity = saleEntity;
        }
    }
}
