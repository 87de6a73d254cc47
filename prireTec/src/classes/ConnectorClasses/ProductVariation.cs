using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A variation of a product in the shop connector (a size, a colour): its kind, place, names per language and values.
    /// </summary>
    public class ProductVariation : BaseConnectorModel
    {
        /// <summary>The kind of choice as the connector names it (the Wawi's cTyp: <c>GetVariationTypeFromEntpoint</c>).</summary>
        public string Type { get; set; }

        public int Sort { get; set; }

        public List<ProductVariationI18n> I18ns { get; set; } = new List<ProductVariationI18n>();

        public List<ProductVariationValue> Values { get; set; } = new List<ProductVariationValue>();

        /// <summary>
        /// Takes the Wawi's keys of the parent's variation and values with the same names in the language
        /// (<paramref name="languageIso"/>, ignoring case): a variation of a child names its parent's variation and value,
        /// whose keys the child's combination needs. What the parent does not hold keeps its keys.
        /// </summary>
        public void FillByNamesFromParent(IEnumerable<ProductVariation> parentVariations, string languageIso)
        {
            string name = NameIn(I18ns.Select(i => (i.LanguageISO, i.Name)), languageIso);
            ProductVariation parent = parentVariations.FirstOrDefault(v =>
                string.Equals(NameIn(v.I18ns.Select(i => (i.LanguageISO, i.Name)), languageIso), name, StringComparison.OrdinalIgnoreCase));
            if (parent == null)
                return;

            Id.HostId = parent.Id.HostId;
            foreach (ProductVariationValue value in Values)
            {
                string wert = NameIn(value.I18ns.Select(i => (i.LanguageISO, i.Name)), languageIso);
                ProductVariationValue parentValue = parent.Values.FirstOrDefault(v =>
                    string.Equals(NameIn(v.I18ns.Select(i => (i.LanguageISO, i.Name)), languageIso), wert, StringComparison.OrdinalIgnoreCase));
                if (parentValue != null)
                {
                    value.Id.HostId = parentValue.Id.HostId;
                    value.ProductVariationId.HostId = parent.Id.HostId;
                }
            }
        }

        private static string NameIn(IEnumerable<(string LanguageISO, string Name)> texte, string languageIso)
        {
            return texte.FirstOrDefault(t => string.Equals(t.LanguageISO, languageIso, StringComparison.OrdinalIgnoreCase)).Name;
        }
    }
}
