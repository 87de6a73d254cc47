using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// An attribute of a product's media file with its texts per language.
    /// </summary>
    public class ProductMediaFileAttr
    {
        public List<ProductMediaFileAttrI18n> I18ns { get; set; } = new List<ProductMediaFileAttrI18n>();
    }
}
