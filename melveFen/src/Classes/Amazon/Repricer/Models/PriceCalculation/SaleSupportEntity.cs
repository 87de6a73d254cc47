/*
 * Describes one sales-support rule: an active flag, a quantity threshold, and a lower and an upper
 * price change, each with its own PriceChangeType. The constructor only copies its arguments into
 * settable properties and checks nothing, not even that MinPriceChange is at most MaxPriceChange.
 */
using CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain.SalesSupport;

namespace melveFen.Classes.Amazon.Repricer.Models.PriceCalculation
{
    public class SaleSupportEntity : ISalesSupportEntity
    {
        public bool Active { get; set; }

        public int QuantityThreshold { get; set; }

        public decimal MinPriceChange { get; set; }

        public decimal MaxPriceChange { get; set; }

        /// <summary>
        /// Each bound carries its own type, so the two bounds need not use the same kind of change.
        /// </summary>
        public PriceChangeType MinPriceChangeType { get; set; }

        public PriceChangeType MaxPriceChangeType { get; set; }

        #region Create

        public SaleSupportEntity(bool active, int quantityThreshold, decimal minPriceChange, decimal maxPriceChange, PriceChangeType minPriceChangeType, PriceChangeType maxPriceChangeType)
        {
            this.Active = active;
            this.QuantityThreshold = quantityThreshold;
            this.MinPriceChange = minPriceChange;
            this.MaxPriceChange = maxPriceChange;
            this.MinPriceChangeType = minPriceChangeType;
            this.MaxPriceChangeType = maxPriceChangeType;
        }

        #endregion Create
    }
}
