/*
 * Plain transfer object giving a quantity from one warehouse with its batch string and best-before
 * date.
 */
using System;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.DeliveryNote
{
	public class B2BDeliveryNoteItemInfoDto
	{
		public string Batch { get; set; }
		public DateTime BestBefore { get; set; }
		public double Quantity { get; set; }
		public int WarehouseId { get; set; }
	}
}
