/*
 * Bundles an offer's stock figures with its stock flags as one mutable object behind IStockAware.
 * The constructor copies each argument into the matching settable property without checking or
 * converting it.
 */
using CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain.ItemData;

namespace melveFen.Classes.Amazon.Repricer.Models.PriceCalculation
{
    public class OfferStock : IStockAware
    {
        /// <summary>
        /// Stock is a nullable decimal, so "no value" stays distinct from zero. The Amazon count is
        /// a plain int, and only the FBA count may be null.
        /// </summary>
        public decimal? Stock { get; set; }
        public int StockAmazon { get; set; }
        public int? StockAmazonFba { get; set; }
        public string Fulfillment { get; set; }
        public bool IsNegativeStockPermitted { get; set; }
        public bool IsStockActive { get; set; }

        #region Create

        public OfferStock(decimal? stock, int stockAmazon, int? stockAmazonFba, string fulfillment, bool isNegativeStockPermitted, bool isStockActive)
        {
            this.Stock = stock;
            this.StockAmazon = stockAmazon;
            this.StockAmazonFba = stockAmazonFba;
            this.Fulfillment = fulfillment;
            this.IsNegativeStockPermitted = isNegativeStockPermitted;
            this.IsStockActive = isStockActive;
        }

        #endregion Create
    }
}
