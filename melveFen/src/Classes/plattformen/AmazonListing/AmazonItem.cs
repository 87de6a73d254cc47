using System.Collections.Generic;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// An item (one field) of an Amazon listing template: one row of the group's Vorlage, under the names that
    /// ISerializableAmazonItem gives its members.
    /// </summary>
    public class AmazonItem
    {
        /// <summary>
        /// The field's id in the category's flat file (item_sku, standard_price, …); the key of its mapping.
        /// </summary>
        public string Id { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// Whether Amazon requires, recommends or only allows the field, as the template says it.
        /// </summary>
        public string AngabeObErforderlich { get; set; }

        public bool IsErfordelich { get; set; }

        public string DefinitionUndVerwendung { get; set; }

        /// <summary>
        /// The values Amazon accepts for the field; empty where any value is accepted.
        /// </summary>
        public List<KeyValuePair<string, string>> GueltigeWerte { get; set; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Whether the field takes an image of the article (the template's column IsAnImage).
        /// </summary>
        public bool IsAnImage { get; set; }

        /// <summary>
        /// The property of the article that fills the field (a workflow property path as XML, the template's column
        /// WawiEigenschaft); empty where the user fills it.
        /// </summary>
        public string WawiEigenschaft { get; set; }

        public string Wert { get; set; }

        public int Sort { get; set; }

        /// <summary>
        /// Whether the user may give the field a value here (false: a field that this group's variation does not take).
        /// </summary>
        public bool IsEnabled { get; set; } = true;
    }
}
