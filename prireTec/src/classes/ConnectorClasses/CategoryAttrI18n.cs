using prireTec.classes.ConnectorClasses.Interfaces;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The name and value of a category's attribute in a language.
    /// </summary>
    public class CategoryAttrI18n : IAttributeI18n
    {
        public string LanguageISO { get; set; }

        public string Name { get; set; }

        public object Value { get; set; }
    }
}
