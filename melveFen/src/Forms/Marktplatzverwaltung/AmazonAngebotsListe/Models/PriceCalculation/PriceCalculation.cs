/*
 * Plain data carriers that implement the repricer contracts for price limits and sales support.
 * PriceData holds minimum and maximum prices with their percent surcharges. SaleSupport pairs two
 * SaleSupportEntity instances, one for margin increase and one for sale. None of these types
 * calculates anything; they only hold constructor values for code that reads them through the
 * interfaces.
 */
namespace melveFen.Forms.Marktplatzverwaltung.AmazonAngebotsListe.Models.PriceCalculation
{
    using CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain;
    using CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain.SalesSupport;

    /// <summary>
    /// UseSurchargePercent is only stored next to the two surcharge values; nothing here applies
    /// the percentages to MinPrice or MaxPrice.
    /// </summary>
    public class PriceData : IPriceData
    {
        public PriceData(decimal minPrice, decimal maxPrice, bool useSurchargePercent, decimal minPriceSurchargePercent, decimal maxPriceSurchargePercent)
        {
            this.MinPrice = minPrice;
            this.MaxPrice = maxPrice;
            this.UseSurchargePercent = useSurchargePercent;
            this.MinPriceSurchargePercent = minPriceSurchargePercent;
            this.MaxPriceSurchargePercent = maxPriceSurchargePercent;
        }

        public decimal MinPrice { get; set; }
        public decimal MaxPrice { get; set; }
        public bool UseSurchargePercent { get; set; }
        public decimal MinPriceSurchargePercent { get; set; }
        public decimal MaxPriceSurchargePercent { get; set; }
    }

    /// <summary>
    /// Both properties are get-only, so the pair is fixed at construction, and neither argument is
    /// checked for null.
    /// </summary>
    public class SaleSupport : ISaleSupportAware
    {
        public SaleSupport(ISalesSupportEntity marginIncrease, ISalesSupportEntity saleEntity)
        {
            this.MarginIncrease = marginIncrease;
            this.SaleEntity = saleEntity;
        }

        public ISalesSupportEntity MarginIncrease { get; }
        public ISalesSupportEntity SaleEntity { get; }
    }

    /// <summary>
    /// Each bound has its own change amount and its own PriceChangeType, so the minimum and maximum
    /// can be given in different kinds of change.
    /// </summary>
    public class SaleSupportEntity : ISalesSupportEntity
    {
        public SaleSupportEntity(
            bool active,
            int quantityThreshold,
            decimal minPriceChange,
            decimal maxPriceChange,
            PriceChangeType minPriceChangeType,
            PriceChangeType maxPriceChangeType)
        {
            this.Active = active;
            this.QuantityThreshold = quantityThreshold;
            this.MinPriceChange = minPriceChange;
            this.MaxPriceChange = maxPriceChange;
            this.MinPriceChangeType = minPriceChangeType;
            this.MaxPriceChangeType = maxPriceChangeType;
        }

        public bool Active { get; set; }
        public int QuantityThreshold { get; set; }
        public decimal MinPriceChange { get; set; }
        public decimal MaxPriceChange { get; set; }
        public PriceChangeType MinPriceChangeType { get; set; }
        public PriceChangeType MaxPriceChangeType { get; set; }
    }
}
