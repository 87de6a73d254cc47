namespace CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain
{
    /// <summary>
    /// The price bounds of an offer for the repricer (in no file of the first commit; the members its price calculation
    /// model <c>PriceData</c> gives): the lowest and highest price, and the surcharges in percent when they apply.
    /// </summary>
    public interface IPriceData
    {
        decimal MinPrice { get; }

        decimal MaxPrice { get; }

        bool UseSurchargePercent { get; }

        decimal MinPriceSurchargePercent { get; }

        decimal MaxPriceSurchargePercent { get; }
    }
}
