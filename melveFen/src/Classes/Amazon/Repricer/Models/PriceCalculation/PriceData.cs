/*
 * Holds a minimum and a maximum price plus a flag and two surcharge values for those bounds,
 * behind IPriceData. The constructor stores every argument as given, so nothing here keeps
 * MinPrice at or below MaxPrice.
 */
using CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain;

namespace melveFen.Classes.Amazon.Repricer.Models.PriceCalculation
{
    public class PriceData : IPriceData
    {
        public decimal MinPrice { get; set; }

        public decimal MaxPrice { get; set; }

        /// <summary>
        /// Nothing in this class ties this flag to the two surcharge values below; they are stored
        /// even when it is false.
        /// </summary>
        public bool UseSurchargePercent { get; set; }

        public decimal MinPriceSurchargePercent { get; set; }

        public decimal MaxPriceSurchargePercent { get; set; }

        #region Create

        public PriceData(decimal minPrice, decimal maxPrice, bool useSurchargePercent, decimal minPriceSurchargePercent, decimal maxPriceSurchargePercent)
        {
            this.MinPrice = minPrice;
            this.MaxPrice = maxPrice;
            this.UseSurchargePercent = useSurchargePercent;
            this.MinPriceSurchargePercent = minPriceSurchargePercent;
            this.MaxPriceSurchargePercent = maxPriceSurchargePercent;
        }

        #endregion Create
    }
}
