using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Users;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.CylatroShippingService.AmazonSFP.Services
{
    /// <summary>
    /// The Amazon seller account of an order: the account it came in with (Verkauf.tAuftrag.kAmazonUser).
    /// </summary>
    public class AmazonLabelUserService : IAmazonLabelUserService
    {
        /// <summary>The order's account; null for an order that did not come in through Amazon.</summary>
        public AmazonLabelUser FindByVerkaufAuftragKey(VerkaufAuftragKey auftragKey)
        {
            var auftrag = new cylatroAuftrag(auftragKey.kAuftrag);
            return auftrag.kAmazonUser > 0
                ? new AmazonLabelUser { AuftragKey = auftragKey, AmazonUserKey = new AmazonUserKey(auftrag.kAmazonUser) }
                : null;
        }

        /// <summary>The accounts of the orders that came in through Amazon.</summary>
        public IList<AmazonLabelUser> FindByVerkaufAuftragKeyList(IList<VerkaufAuftragKey> auftragKeys)
        {
            return auftragKeys.Select(FindByVerkaufAuftragKey).Where(user => user != null).ToList();
        }
    }
}
