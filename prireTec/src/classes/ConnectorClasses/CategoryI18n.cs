/*
 * Holds one language's texts of a shop category as plain settable properties, with no logic of its
 * own.
 */
namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The texts of a category in a language.
    /// </summary>
    public class CategoryI18n
    {
        /// <summary>
        /// Starts as an empty Identity (host 0, endpoint null), not null.
        /// </summary>
        public Identity CategoryId { get; set; } = new Identity();

        public string LanguageISO { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public string TitleTag { get; set; }

        public string UrlPath { get; set; }
    }
}
