/*
 * Maps one row of pf_amazon_mapping_variationswerte, keyed by kMappingVariationswerte, that pairs
 * a cWawiWert with its Amazon value cAmazonWert inside one group. The class implements
 * IjtlPf_amazon_mapping_variationswerte.
 */
using prireTec.classes.Interfaces;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_mapping_variationswerte: der Amazon-Wert eines Variationswerts in einer Gruppe.
    /// </summary>
    public partial class cylatroPf_amazon_mapping_variationswerte : cylatroObject, IjtlPf_amazon_mapping_variationswerte
    {
        public cylatroPf_amazon_mapping_variationswerte()
            : base("pf_amazon_mapping_variationswerte", "kMappingVariationswerte")
        {
        }

        public int kMappingVariationswerte
        {
            get { return getInt("kMappingVariationswerte"); }
            set { set("kMappingVariationswerte", value); }
        }

        /// <summary>
        /// The key is kMappingVariationswerte alone, so nothing in this class stops the same
        /// cWawiWert from appearing in several rows or groups.
        /// </summary>
        public int kGroup
        {
            get { return getInt("kGroup"); }
            set { set("kGroup", value); }
        }

        public string cWawiWert
        {
            get { return get("cWawiWert", true); }
            set { set("cWawiWert", value); }
        }

        public string cAmazonWert
        {
            get { return get("cAmazonWert", true); }
            set { set("cAmazonWert", value); }
        }
    }
}
