namespace CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain.SalesSupport
{
    /// <summary>
    /// One sales-support rule for the repricer (in no file of the first commit; the members its price calculation model
    /// <c>SaleSupportEntity</c> gives): active from a quantity on, with its change of the lowest and highest price and
    /// the kind of each change.
    /// </summary>
    public interface ISalesSupportEntity
    {
        bool Active { get; }

        int QuantityThreshold { get; }

        decimal MinPriceChange { get; }

        decimal MaxPriceChange { get; }

        PriceChangeType MinPriceChangeType { get; }

        PriceChangeType MaxPriceChangeType { get; }
    }
}
