/*
 * A special price for one product, with per-customer-group net prices in Items. ActiveFromDate,
 * ActiveUntilDate and StockLimit sit beside the ConsiderDateLimit and ConsiderStockLimit flags;
 * this class does not check them.
 */
using System;
using System.Collections.Generic;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductSpecialPriceDto
    {
        public int Id { get; set; }

        public int ProductId { get; set; }

        public DateTime ActiveFromDate { get; set; }

        public DateTime ActiveUntilDate { get; set; }

        public bool ConsiderDateLimit { get; set; }

        public bool ConsiderStockLimit { get; set; }

        public bool IsActive { get; set; }

        public int StockLimit { get; set; }

        public List<B2BProductSpecialPriceItemDto> Items { get; set; }
    }
}
