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
        /// The key of the Wawi's customer group (tKundenGruppe) that the shop connector names by its id, 0 where the Wawi
        /// holds none. The connector knows the Wawi's groups by their keys (the Wawi activates the shop's customers in
        /// their groups by kKundenGruppe), so the id is the key; no file names a mapping per shop, the shop changes
        /// nothing.
        /// </summary>
        public int GetCustomerGroupKey(string customerGroupId, int kShop)
        {
            if (!int.TryParse(customerGroupId?.Trim(), out int kKundenGruppe) || kKundenGruppe <= 0)
            {
                return 0;
            }

            return DB.getScalar<int>("SELECT kKundenGruppe FROM dbo.tKundenGruppe WHERE kKundenGruppe = @kKundenGruppe",
                new pelriTix("@kKundenGruppe", kKundenGruppe));
        }
    }
}
