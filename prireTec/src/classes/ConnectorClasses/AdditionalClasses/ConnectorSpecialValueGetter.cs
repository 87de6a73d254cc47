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

        /// <summary>The language that the Wawi uses (tSpracheUsed) under the ISO code; an empty one where it uses none.</summary>
        public cylatroSpracheused GetLanguage(string languageIso)
        {
            return string.IsNullOrWhiteSpace(languageIso)
                ? new cylatroSpracheused()
                : cylatroSpracheusedList.FindByISO(languageIso.Trim()).FirstOrDefault() ?? new cylatroSpracheused();
        }

        /// <summary>
        /// The Wawi's kind of a variation (tEigenschaft.cTyp) for the kind the connector sends: SELECTBOX, RADIO, FREIFELD or
        /// PFLICHT-FREIFELD by name (ignoring case, '_' as '-'); any other kind is a SELECTBOX, as the Wawi's input check
        /// (EingabenCheck "variationstyp") makes it.
        /// </summary>
        public string GetVariationTypeFromEntpoint(string type)
        {
            string typ = (type ?? string.Empty).Trim().Replace('_', '-').ToUpperInvariant();
            switch (typ)
            {
                case "RADIO":
                case "FREIFELD":
                case "PFLICHT-FREIFELD":
                    return typ;
                default:
                    return "SELECTBOX";
            }
        }

        /// <summary>
        /// The key of the Wawi's customer (tInetKundeShop.kKunde) that the shop's customer with the key is in the shop, 0
        /// where it is none.
        /// </summary>
        public int GetCustomerKey(int kInetKunde, int kShop)
        {
            return DB.getScalar<int>("SELECT kKunde FROM dbo.tInetKundeShop WHERE kInetKunde = @kInetKunde AND kShop = @kShop",
                new pelriTix("@kInetKunde", kInetKunde), new pelriTix("@kShop", kShop));
        }

        /// <summary>
        /// The Wawi's salutation for the one the connector sends: "Herr" for a man (m, male, mr), "Frau" for a woman (f, w,
        /// female, mrs, ms), any other text as it is.
        /// </summary>
        public string GetSalutationMappingForWawi(string salutation)
        {
            switch ((salutation ?? string.Empty).Trim().TrimEnd('.').ToLowerInvariant())
            {
                case "m":
                case "male":
                case "mr":
                    return "Herr";
                case "f":
                case "w":
                case "female":
                case "mrs":
                case "ms":
                    return "Frau";
                default:
                    return salutation?.Trim() ?? string.Empty;
            }
        }

        /// <summary>The text cut to the length the Wawi's column takes.</summary>
        public string CutString(string value, int length)
        {
            return value != null && value.Length > length ? value.Substring(0, length) : value;
        }

        /// <summary>The Wawi's currency with the ISO code (tWaehrung.cEAMapping); the standard currency where the Wawi holds none.</summary>
        public cylatroWaehrung GetCurrency(string iso)
        {
            return cylatroWaehrungList.FindByEAMapping(iso?.Trim()).FirstOrDefault() ?? cylatroWaehrung.getStdWaehrung();
        }

        /// <summary>The Wawi's country (tLand) with the ISO code; one named by the code where the Wawi holds none.</summary>
        public cylatroLand GetCountry(string iso)
        {
            return cylatroLandList.FindAll().FirstOrDefault(land => string.Equals(land.cISO, iso?.Trim(), System.StringComparison.OrdinalIgnoreCase))
                ?? new cylatroLand { cISO = iso, cName = iso };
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
