namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Request
{
    /// <summary>
    /// Asks for the licence of several shops (Multishop).
    /// </summary>
    public class MultishopRequest : LicenseRequest
    {
        /// <summary>Asks only for the licence's status.</summary>
        public MultishopRequest Status()
        {
            NurStatus = true;
            return this;
        }

        /// <summary>Asks without any message to the user.</summary>
        public MultishopRequest Quiet()
        {
            NurStatus = true;
            return this;
        }
    }
}
