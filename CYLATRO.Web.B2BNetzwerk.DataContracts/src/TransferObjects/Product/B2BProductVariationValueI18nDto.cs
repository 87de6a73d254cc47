/*
 * Name of one variation value in one Locale, linked by ProductVariationValueId.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductVariationValueI18nDto
    {
        public int ProductVariationValueId { get; set; }

        public string Locale { get; set; }

        public string Name { get; set; }
    }
}
