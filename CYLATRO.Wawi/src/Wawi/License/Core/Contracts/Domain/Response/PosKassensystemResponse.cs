namespace CYLATRO.Wawi.License.Core.Contracts.Domain.Response
{
    /// <summary>
    /// The answer about the licence of the POS (Kassensystem) sync.
    /// </summary>
    public class PosKassensystemResponse : LicenseResponse
    {
        /// <summary>How many POS shops (unblocked sub-shops) the licence covers; none given where it names no number.</summary>
        public int LicenseCount { get; set; }
    }
}
