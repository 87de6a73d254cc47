/*
 * Name of one variation in one Locale, linked by ProductVariationId.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductVariationI18nDto
    {
        public int ProductVariationId { get; set; }

        public string Locale { get; set; }

        public string Name { get; set; }
    }
}
