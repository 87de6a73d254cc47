namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A customer group that does not see a variation value.
    /// </summary>
    public class ProductVariationValueInvisibility
    {
        public Identity CustomerGroupId { get; set; } = new Identity();
    }
}
