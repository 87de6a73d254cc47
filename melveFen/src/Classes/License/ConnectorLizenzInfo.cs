/*
 * Reads the subscription, shop system and domain requirement values of a license into string
 * properties. The nested ShopInfo takes domain and shop type from a positional object array
 * instead.
 */
using lanvaFen.Linq;

namespace melveFen.Classes.License
{
    internal class ConnectorLizenzInfo
    {
        public ConnectorLizenzInfo(Template.License lizenz)
        {
            // Null requirement entries are skipped by the predicate, and a null cValue becomes an
            // empty string, so each property is non-null after construction.
            Subscription = lizenz.oRequirements.FirstOrEmpty(item => item != null && item.cKey == "SUBSCRIPTION").cValue ?? "";
            ShopType = lizenz.oRequirements.FirstOrEmpty(item => item != null && item.cKey == "SHOPSYSTEM").cValue ?? "";
            Domain = lizenz.oRequirements.FirstOrEmpty(item => item != null && item.cKey == "DOMAIN").cValue ?? "";
        }

        internal class ShopInfo
        {
            /// <summary>
            /// Expects at least two elements: index 0 is the domain and index 1 the shop type. Null
            /// elements become empty strings.
            /// </summary>
            public ShopInfo(object[] parameter)
            {
                Domain = parameter[0]?.ToString() ?? string.Empty;
                ShopType = parameter[1]?.ToString() ?? string.Empty;
            }

            public string ShopType { get; set; }

            public string Domain { get; set; }

        }

        [JetBrains.Annotations.NotNull]
        public string Domain { get; set; }

        public string ShopType { get; set; }
        public string Subscription { get; set; }
    }
}
