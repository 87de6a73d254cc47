using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// An attribute of a category with its name and value per language.
    /// </summary>
    public class CategoryAttr : BaseConnectorModel
    {
        public bool IsTranslated { get; set; }

        public bool IsCustomProperty { get; set; }

        public List<CategoryAttrI18n> I18ns { get; set; } = new List<CategoryAttrI18n>();
    }
}
