using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// An attribute of a product with its name and value per language.
    /// </summary>
    public class ProductAttr : BaseConnectorModel
    {
        public bool IsTranslated { get; set; }

        public bool IsCustomProperty { get; set; }

        public List<ProductAttrI18n> I18ns { get; set; } = new List<ProductAttrI18n>();
    }
}
