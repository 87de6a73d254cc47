namespace CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain.SalesSupport
{
    /// <summary>
    /// The two sales-support rules of an offer for the repricer (in no file of the first commit; the members its price
    /// calculation model <c>SaleSupport</c> gives): the margin increase and the sale.
    /// </summary>
    public interface ISaleSupportAware
    {
        ISalesSupportEntity MarginIncrease { get; }

        ISalesSupportEntity SaleEntity { get; }
    }
}
