namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A bill of materials of the shop that the product is a part of (<see cref="ProductPartsListBase"/>).
    /// </summary>
    public class ProductPartsList : ProductPartsListBase
    {
    }
}
