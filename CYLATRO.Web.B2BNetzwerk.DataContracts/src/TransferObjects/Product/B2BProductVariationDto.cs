/*
 * One variation of a product, with its Sort position, Type, localized names, customer-group
 * invisibilities and values; the child entries refer back through ProductVariationId.
 */
using System;
using System.Collections.Generic;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductVariationDto
    {
        public int Id { get; set; }

        public int ProductId { get; set; }

        public int Sort { get; set; }

        public string Type { get; set; }

        public List<B2BProductVariationI18nDto> I18ns { get; set; }
        public List<B2BProductVariationInvisibilityDto> Invisibilities { get; set; }
        public List<B2BProductVariationValueDto> Values { get; set; }
    }
}
