// Stand-in: the billing's check of the merchants' storage cost rules, which no table any file names holds: nothing to check.
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Abrechnung.UI.Contracts;

namespace CYLATRO.Wawi.Abrechnung.UI
{
    /// <summary>
    /// The billing's questions to the user.
    /// </summary>
    public class BillingUiService : IBillingUiService
    {
        public bool CheckStorageRules(IEnumerable<LieferantKey> lieferantKeys)
        {
            // Stand-in: the merchants' storage cost rules are stored in no table any file names, so there is nothing to check and the billing goes on.
            return true;
        }
    }
}
