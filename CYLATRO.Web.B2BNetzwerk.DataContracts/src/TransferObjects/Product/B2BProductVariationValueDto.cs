/*
 * One value of a variation, with its own Ean, Sku, StockLevel and ExtraWeight and a Sort position.
 * It also holds per-customer-group extra charges, texts and invisibilities, which refer back
 * through ProductVariationValueId.
 */
using System.Collections.Generic;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductVariationValueDto
    {
        public int Id { get; set; }

        public int ProductVariationId { get; set; }

        public string Ean { get; set; }

        public double ExtraWeight { get; set; }

        public string Sku { get; set; }

        public int Sort { get; set; }

        public double StockLevel { get; set; }

        public List<B2BProductVariationValueExtraChargeDto> ExtraCharges { get; set; }

        public List<B2BProductVariationValueI18nDto> I18ns { get; set; }

        public List<B2BProductVariationValueInvisibilityDto> Invisibilities { get; set; }
    }
}
