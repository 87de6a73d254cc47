namespace CYLATRO.Wawi.Amazon.Contracts.PrimeLabels
{
    /// <summary>
    /// Buys a package's seller-fulfilled Prime label although its price exceeds the configured maximum (the shipping
    /// message's "buy label" of the delivery note list).
    /// </summary>
    public interface IPurchasePrimeShippingLabelCommand
    {
        void Execute(int kVersand);
    }
}
