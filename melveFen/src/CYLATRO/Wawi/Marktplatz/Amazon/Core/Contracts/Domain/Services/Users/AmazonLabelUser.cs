using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Users
{
    /// <summary>
    /// An order (Key) with the Amazon seller account it came in with.
    /// </summary>
    public class AmazonLabelUser
    {
        public VerkaufAuftragKey AuftragKey { get; set; }

        public AmazonUserKey AmazonUserKey { get; set; }

        /// <summary>The seller account's key (pf_user.kUser).</summary>
        public int Key => AmazonUserKey.kUser;
    }
}
