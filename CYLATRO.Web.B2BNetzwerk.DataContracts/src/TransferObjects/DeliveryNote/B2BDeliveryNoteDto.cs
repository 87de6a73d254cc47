/*
 * Plain transfer object for a delivery note of one customer order, with a fulfillment flag, note
 * text, item list and tracking lists.
 */
using System;
using System.Collections.Generic;
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.DeliveryNote
{
	public class B2BDeliveryNoteDto
	{
		public int CustomerOrderId { get; set; }
		public int Id { get; set; }
		public DateTime CreationDate { get; set; }
		public bool IsFulfillment { get; set; }
		public string Note { get; set; }
		public List<B2BDeliveryNoteItemDto> Items { get; set; }
		public List<B2BDeliveryNoteTrackingListDto> TrackingLists { get; set; }
	}
}
