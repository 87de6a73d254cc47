using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Users
{
    /// <summary>
    /// The Amazon seller account that an order came in with, and so buys and cancels its labels.
    /// </summary>
    public interface IAmazonLabelUserService
    {
        AmazonLabelUser FindByVerkaufAuftragKey(VerkaufAuftragKey auftragKey);

        IList<AmazonLabelUser> FindByVerkaufAuftragKeyList(IList<VerkaufAuftragKey> auftragKeys);
    }
}
