namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Request
{
    /// <summary>
    /// A question to the licence server about the licence of one product.
    /// </summary>
    public abstract class LicenseRequest
    {
        /// <summary>True when only the licence's status is asked, without any message to the user.</summary>
        public bool NurStatus { get; protected set; }
    }
}
