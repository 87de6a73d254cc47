using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The texts of a product of the shop connector in a language, with its delivery status and unit names.
    /// </summary>
    public class ProductI18n
    {
        public Identity ProductId { get; set; } = new Identity();

        public string LanguageISO { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string ShortDescription { get; set; }

        public string UrlPath { get; set; }

        public string MetaDescription { get; set; }

        public string TitleTag { get; set; }

        public string MetaKeywords { get; set; }

        public string MeasurementUnitName { get; set; }

        public string UnitName { get; set; }

        public string DeliveryStatus { get; set; }
    }
}
