namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A customer group of the shop for which the category is hidden.
    /// </summary>
    public class CategoryInvisibility
    {
        public Identity CustomerGroupId { get; set; } = new Identity();
    }
}
