using System.Collections.Generic;
using Newtonsoft.Json;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A category of the shop with its parent, its texts per language, its discounts and invisibilities per customer
    /// group and its attributes.
    /// </summary>
    public class Category : BaseConnectorModel
    {
        [JsonIgnore]
        public EntityType EntityType => EntityType.Category;

        /// <summary>The parent category; its endpoint id is empty for a category at the top of the shop.</summary>
        public Identity ParentCategoryId { get; set; } = new Identity();

        public int Sort { get; set; }

        public bool IsActive { get; set; } = true;

        public List<CategoryI18n> I18ns { get; set; } = new List<CategoryI18n>();

        public List<CategoryCustomerGroup> CustomerGroups { get; set; } = new List<CategoryCustomerGroup>();

        public List<CategoryInvisibility> Invisibilities { get; set; } = new List<CategoryInvisibility>();

        public List<CategoryAttr> Attributes { get; set; } = new List<CategoryAttr>();
    }
}
