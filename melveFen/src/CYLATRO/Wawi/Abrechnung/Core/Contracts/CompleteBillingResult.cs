namespace CYLATRO.Wawi.Abrechnung.Core.Contracts
{
    /// <summary>
    /// The outcome of completing a billing: done, and the number of the order it made.
    /// </summary>
    public class CompleteBillingResult
    {
        public bool Success { get; set; }

        public string OrderNumber { get; set; }
    }
}
