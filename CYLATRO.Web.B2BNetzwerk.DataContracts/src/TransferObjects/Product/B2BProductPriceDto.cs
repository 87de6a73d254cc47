/*
 * A price set for one product, given for a CustomerGroupId and a CustomerId, with its entries in
 * Items; Jpid repeats the product key.
 */
using System.Collections.Generic;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductPriceDto
    {
        public int CustomerGroupId { get; set; }

        public int CustomerId { get; set; }

        public int Id { get; set; }

        public int ProductId { get; set; }

        public List<B2BProductPriceItemDto> Items { get; set; }

        public string Jpid { get; set; }
    }
}
