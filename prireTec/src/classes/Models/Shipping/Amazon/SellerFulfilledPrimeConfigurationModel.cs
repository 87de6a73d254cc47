namespace prireTec.classes.Models.Shipping.Amazon
{
    /// <summary>
    /// Die Versandart, über die Prime durch den Verkäufer versendet wird, und wie: Abholung, ab welchen Etikettkosten
    /// gewarnt wird, ob Fehleretiketten gedruckt werden.
    /// </summary>
    public class SellerFulfilledPrimeConfigurationModel
    {
        public int ShippingMethodId { get; set; }

        /// <summary>Die Abholung als Name ihrer Option (CarrierWillPickUpOptions).</summary>
        public string PickUpPreference { get; set; }

        public decimal WarnIfLabelCostExceeds { get; set; }

        public bool PrintErrorLabels { get; set; }
    }
}
