using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Abrechnung.UI.Contracts
{
    /// <summary>
    /// The billing's questions to the user.
    /// </summary>
    public interface IBillingUiService
    {
        /// <summary>Checks the merchants' storage cost rules before their billings are charged; false: the user cancelled.</summary>
        bool CheckStorageRules(IEnumerable<LieferantKey> lieferantKeys);
    }
}
