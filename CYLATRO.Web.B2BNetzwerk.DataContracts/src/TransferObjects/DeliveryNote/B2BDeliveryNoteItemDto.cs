/*
 * Plain transfer object linking a delivery note to one order item with a delivered quantity and a
 * list of info entries giving batch, best-before date and warehouse.
 */
using System.Collections.Generic;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.DeliveryNote
{
	public class B2BDeliveryNoteItemDto
	{
		public int CustomerOrderItemId { get; set; }
		public int DeliveryNoteId { get; set; }
        /// <summary>
        /// Id of the entry itself
        /// </summary>
		public int Id { get; set; }
		public double Quantity { get; set; }
		public List<B2BDeliveryNoteItemInfoDto> Info { get; set; }
	}
}
