/*
 * A list of stock bookings that serializes as a plain collection. The second constructor copies
 * the given items into it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
	[CollectionDataContract]
	public class StockUpdateList : List<StockHistoryDto>
	{
		public StockUpdateList() { }

		public StockUpdateList(IEnumerable<StockHistoryDto> stockItems) : base(stockItems) { }
	}
}
