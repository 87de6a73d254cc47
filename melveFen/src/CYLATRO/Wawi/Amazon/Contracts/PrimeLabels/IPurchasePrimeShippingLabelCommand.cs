namespace CYLATRO.Wawi.Amazon.Contracts.PrimeLabels
{
    /// <summary>Buys a package's Prime shipping label although its price is above the limit set up (the user has agreed).</summary>
    public interface IPurchasePrimeShippingLabelCommand
    {
        void Execute(int kVersand);
    }
}
