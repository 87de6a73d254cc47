namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A variation value's net extra charge for a customer group (none: for all).
    /// </summary>
    public class ProductVariationValueExtraCharge
    {
        public Identity CustomerGroupId { get; set; } = new Identity();

        public double ExtraChargeNet { get; set; }
    }
}
