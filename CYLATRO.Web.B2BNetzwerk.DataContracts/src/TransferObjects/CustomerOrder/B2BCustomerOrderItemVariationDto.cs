namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.CustomerOrder
{
	/// <summary>
	/// One chosen variation value on an order item.
	/// </summary>
	public class B2BCustomerOrderItemVariationDto
	{
		/// <summary>
		///     Id des eigenen Eintrages
		/// </summary>
		public int CustomerOrderItemId { get; set; }
		public int Id { get; set; }
		/// <summary>
		///     Id der zugehörigen Variation im Product
		/// </summary>
		public int ProductVariationId { get; set; }
		/// <summary>
		///     Id des Wertes der zugehörigen Variation im Product
		/// </summary>
		public int ProductVariationValueId { get; set; }
		/// <summary>
		///     Legacy Wert aus Konstruktionsvariation, wird von WAWI aus Kompatibilitätsgründen gefüllt
		/// </summary>
		public string FreeField { get; set; }
		public string ProductVariationName { get; set; }
		/// <summary>
		/// Surcharge added for this value, as a double.
		/// </summary>
		public double Surcharge { get; set; }
		public string ValueName { get; set; }
	}
}
