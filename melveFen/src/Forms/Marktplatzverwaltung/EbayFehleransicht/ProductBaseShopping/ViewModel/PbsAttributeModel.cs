/*
 * List row for one product attribute, with its values joined into one display string.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using Json = melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.Json;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.ViewModel
{
    public class PbsAttributeModel
    {
        private readonly Json.PbsAttribute _pbsAttribute;

        public PbsAttributeModel(Json.PbsAttribute pbsAttribute)
        {
            _pbsAttribute = pbsAttribute;
            // Joined once here, so later changes to ValueList are not shown. For example, ["rot",
            // "blau"] gives "rot; blau", and an empty list gives an empty string.
            Wert = string.Join("; ", _pbsAttribute.ValueList);
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        [ListViewColumn("Name")]
        public string Name => _pbsAttribute.Name;

        /// <summary>
        /// Gets the value.
        /// </summary>
        [ListViewColumn("Wert")]
        public string Wert { get; }
    }
}
