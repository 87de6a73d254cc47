/*
 * Holds one product's texts for one Locale: name, descriptions, meta fields, title tag, URL path
 * and unit names. Entries sit in the product's I18ns list and point back to it through ProductId.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductI18nDto
    {
        public int ProductId { get; set; }

        public string DeliveryStatus { get; set; }

        public string Description { get; set; }

        public string Locale { get; set; }

        public string MeasurementUnitName { get; set; }

        public string MetaDescription { get; set; }

        public string MetaKeywords { get; set; }

        public string Name { get; set; }

        public string ShortDescription { get; set; }

        public string TitleTag { get; set; }

        public string UnitName { get; set; }

        public string UrlPath { get; set; }
    }
}
