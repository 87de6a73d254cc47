namespace melveFen.Models.MVCModels.Umlagerung
{
	/// <summary>
	/// An article of a shipment in Amazon's shipment plan of an FBA transfer: the shipment, its fulfilment centre, the SKU
	/// and the quantity.
	/// </summary>
	public class UmlagerungFbaSendung
	{
		public UmlagerungFbaSendung(string shipmentId, string fulfillmentCenterId, string sellerSku, int menge)
		{
			ShipmentId = shipmentId;
			FulfillmentCenterId = fulfillmentCenterId;
			SellerSku = sellerSku;
			Menge = menge;
		}

		public string ShipmentId { get; }

		public string FulfillmentCenterId { get; }

		public string SellerSku { get; }

		public int Menge { get; }
	}
}
