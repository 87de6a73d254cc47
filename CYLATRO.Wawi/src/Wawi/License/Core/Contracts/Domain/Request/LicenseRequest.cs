namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Request
{
    /// <summary>
    /// A question to the licence server about the licence of one product.
    /// </summary>
    public abstract class LicenseRequest
    {
        /// <summary>True when only the licence's status is asked, without any message to the user.</summary>
        public bool NurStatus { get; protected internal set; }

        /// <summary>The payment matching module that asks (its name), where one asks.</summary>
        public string Modulname { get; set; }

        /// <summary>What the module's licence is bound to besides the module (a bank's code), where anything.</summary>
        public string Lizenzzusatz { get; set; }
    }
}
