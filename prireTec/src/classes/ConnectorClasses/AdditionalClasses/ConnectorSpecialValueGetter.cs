using System.Collections;
using System.Linq;
using prireTec.classes.solsaTec;

namespace prireTec.classes.ConnectorClasses.AdditionalClasses
{
    /// <summary>
    /// Finds the Wawi's values for what the shop connector names by its own codes. Only the members that the built
    /// savers call.
    /// </summary>
    public class ConnectorSpecialValueGetter
    {
        public static ConnectorSpecialValueGetter Instance { get; } = new ConnectorSpecialValueGetter();

        /// <summary>
        /// The key of the language that the Wawi uses (tSpracheUsed) under the ISO code, 0 where it uses none. The texts
        /// that some callers hand on beside the code change nothing: no file says what they would.
        /// </summary>
        public int GetLanguageKey(string languageIso, IEnumerable texte = null)
        {
            if (string.IsNullOrWhiteSpace(languageIso))
            {
                return 0;
            }

            return cylatroSpracheusedList.FindByISO(languageIso.Trim()).FirstOrDefault()?.kSprache ?? 0;
        }

        /// <summary>
        /// The key of the Wawi's customer group that the shop's customer group with the id is (the shop's mapping
        /// tShopMappingKundengruppe, as the product saver reads it), 0 where the shop maps none.
        /// </summary>
        public int GetCustomerGroupKey(string customerGroupId, int kShop)
        {
            return drameTormappingkundengruppeList.FindByShop(kShop).FirstOrDefault(item => item.cPKShop == customerGroupId)?.kKundengruppe ?? 0;
        }
    }
}
